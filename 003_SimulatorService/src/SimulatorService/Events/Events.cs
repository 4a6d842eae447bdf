/*
 * Event delegates taking zero to three typed arguments, used by the service's events; the in
 * modifiers let a handler taking a base type be attached.
 */
using System;

namespace SimulatorService.Events
{
    /// <summary>
    /// Delegate for simulator event.
    /// </summary>
    public delegate void EventListener();
    public delegate void EventListener<in T>(T arg);
    public delegate void EventListener<in TA, in TB>(TA a, TB b);
    public delegate void EventListener<in TA, in TB, in TC>(TA a, TB b, TC c);
}
