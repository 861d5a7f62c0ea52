// Stand-in for the LANRIDORFlurry analytics wrapper (not Flurry): keeps the events in memory and
// sends nothing.
using System.Collections.Generic;

public class LANRIDORFlurry
{
    public static LANRIDORFlurry Instance { get; } = new LANRIDORFlurry();

    /// <summary>Each event as logged: a name, "key: value", or "begin name" and "end name" for timed ones.</summary>
    public readonly List<string> Events = new List<string>();

    public void pSetEventStr(string eventName) => Events.Add(eventName);
    public void pSetEventKeyVal(string key, string value) => Events.Add(key + ": " + value);
    public void pBeginTimedEvent(string eventName) => Events.Add("begin " + eventName);
    public void pEndTimedEvent(string eventName) => Events.Add("end " + eventName);
}
