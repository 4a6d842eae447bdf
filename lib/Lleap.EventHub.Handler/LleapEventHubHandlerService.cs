using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using Lleap.EventHub.Handler.Extensions;
using Lleap.EventHub.Handler.Interfaces;
using Zalrevel.Events.Models;
using Zalrevel.Events.Models.Base;
using Zalrevel.Events.Models.Common;
using Zalrevel.Events.Models.Enums;

namespace Lleap.EventHub.Handler.Services.LleapEventHubHandler
{
    /// <summary>
    /// Sends the application's telemetry events (session start and end, log entries, user
    /// interactions) to the event hub. One instance per application run: every event carries
    /// that run's id. Where the events go is the setting <see cref="EventHubClients.EndpointSetting"/>.
    /// </summary>
    public class LleapEventHubHandlerService
    {
        protected static readonly object instanceLock = new object();
        protected static LleapEventHubHandlerService instance;

        private readonly IEventHubClient client;
        private readonly AssemblyName application;
        private DateTime sessionStart = DateTime.UtcNow;

        public Guid ApplicationSessionId { get; } = Guid.NewGuid();

        public LleapEventHubHandlerService(Assembly application, IEventHubClient client)
        {
            this.application = (application ?? Assembly.GetEntryAssembly() ?? typeof(LleapEventHubHandlerService).Assembly).GetName();
            this.client = client;
        }

        /// <summary>The application's handler, created as the simulation handler so that one run keeps one handler.</summary>
        public static LleapEventHubHandlerService Instance()
        {
            return Lleap.EventHub.Handler.Services.LleapSimulationEventHubHandler.LleapSimulationEventHubHandlerService.Instance(null);
        }

        /// <summary>The context the events are sent in; none for the application's own events.</summary>
        protected virtual Context CurrentContext => null;

        public Task SendApplicationSessionStartEventAsync()
        {
            sessionStart = DateTime.UtcNow;
            return SendAsync(new ApplicationSessionStart
            {
                ApplicationName = application.Name,
                ApplicationVersion = application.Version?.ToString(),
                OsVersion = Environment.OSVersion.VersionString
            });
        }

        public Task SendApplicationSessionEndEventAsync(AppEndCause endCause)
        {
            return SendAsync(new ApplicationSessionEnd
            {
                EndCause = endCause,
                DurationMs = (long)(DateTime.UtcNow - sessionStart).TotalMilliseconds
            });
        }

        public Task SendGenericLogEventAsync(LogLevel level, string message, Exception exception)
        {
            return SendAsync(new GenericLog { Level = level, Message = message, Exception = exception?.ToString() });
        }

        public Task SendUserInteractionEventAsync(UserInteraction interaction)
        {
            return SendAsync(interaction);
        }

        /// <summary>Wraps the data in an event of this run and context, and sends it.</summary>
        protected Task SendAsync<T>(T data, Context context = null)
        {
            return Send(new Event<T> { ApplicationSessionId = ApplicationSessionId, Context = context ?? CurrentContext, Data = data });
        }

        /// <summary>Sends an event as it is.</summary>
        protected Task Send<T>(Event<T> e)
        {
            if (e == null)
            {
                return Task.CompletedTask;
            }
            try
            {
                return client.SendAsync(e.Type, e.ToJson());
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("EventHub: {0} not serialized: {1}", e.Type, ex.Message);
                return Task.CompletedTask;
            }
        }
    }
}

namespace Lleap.EventHub.Handler.Services.LleapSimulationEventHubHandler
{
    using Lleap.EventHub.Handler.Services.LleapEventHubHandler;

    /// <summary>
    /// The handler of a simulation: besides the application's events it sends the manikin's and
    /// the training sessions' events, each in the context of the manikin last connected
    /// (<see cref="ManikinInfo"/>, whose Context the application keeps up to date).
    /// </summary>
    public class LleapSimulationEventHubHandlerService : LleapEventHubHandlerService
    {
        private TrainingSession trainingSession;

        public LleapSimulationEventHubHandlerService(Assembly application, IEventHubClient client)
            : base(application, client)
        {
        }

        /// <summary>The manikin last connected and its context.</summary>
        public ManikinConnected ManikinInfo { get; private set; }

        protected override Context CurrentContext => ManikinInfo?.Context;

        public static new LleapSimulationEventHubHandlerService Instance()
        {
            return Instance(null);
        }

        /// <summary>The application's handler; the first call of either accessor creates it, this one for the application's assembly.</summary>
        public static LleapSimulationEventHubHandlerService Instance(Assembly application)
        {
            lock (instanceLock)
            {
                if (!(instance is LleapSimulationEventHubHandlerService simulation))
                {
                    instance = simulation = new LleapSimulationEventHubHandlerService(application, EventHubClients.FromSettings());
                }
                return simulation;
            }
        }

        /// <summary>Sends an event relayed from the manikin as it came.</summary>
        public Task SendEventAsync<T>(Event<T> e)
        {
            return Send(e);
        }

        public Task SendManikinConnectedEventAsync(ManikinConnected manikinConnected)
        {
            ManikinInfo = manikinConnected;
            return SendAsync(manikinConnected);
        }

        /// <summary>Starts a training session: the session end event reports this session, as it is then.</summary>
        public Task SendTrainingSessionStartEventAsync(TrainingSession session)
        {
            trainingSession = session;
            return SendAsync(new TrainingSessionStart { Manikin = ManikinInfo?.Manikin, TrainingSession = session });
        }

        public Task SendTrainingSessionEndEventAsync(CprScoringGuidelines cprScoringGuidelines, CprSettings cprSettings,
            CprScore cprScore, CprTrainingStatistics cprTrainingStatistics)
        {
            var session = trainingSession;
            trainingSession = null;
            return SendAsync(new TrainingSessionEnd
            {
                Manikin = ManikinInfo?.Manikin,
                TrainingSession = session,
                CprScoringGuidelines = cprScoringGuidelines,
                CprSettings = cprSettings,
                CprScore = cprScore,
                CprTrainingStatistics = cprTrainingStatistics
            });
        }

        public Task SendManikinLifetimeEventAsync(ManikinLifetimeMetrics metrics)
        {
            return SendAsync(new ManikinLifetime { Manikin = ManikinInfo?.Manikin, Metrics = metrics });
        }
    }
}
