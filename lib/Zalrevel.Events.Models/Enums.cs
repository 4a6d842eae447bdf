// The enumerations of the event hub's data classes (Zalrevel.Events.Models.Enums, Zalrevel.Events.Enums).
namespace Zalrevel.Events.Models.Enums
{
    /// <summary>Why the application's session ended.</summary>
    public enum AppEndCause
    {
        UserClose,
        OOPS
    }

    /// <summary>Severity of a generic log event.</summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Information,
        Warning,
        Error,
        Critical
    }

    public enum InteractionType
    {
        ButtonClick
    }

    /// <summary>The CPR guidelines a training session is scored by.</summary>
    public enum CprProtocol
    {
        Aha_2020
    }
}

namespace Zalrevel.Events.Enums
{
    /// <summary>Which of the compression and ventilation sensors score a CPR session.</summary>
    public enum ScoringMode
    {
        BothActuating
    }
}
