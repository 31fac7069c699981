using System;
using System.Collections.Generic;
using System.Linq;

namespace FenteVo.Source.Events
{
    /// <summary>
    /// Delivers each event to the handlers registered under its name, in the order they were added.
    /// </summary>
    public static class EventDispatcher
    {
        private static readonly Dictionary<string, List<Action<Event>>> handlers = new Dictionary<string, List<Action<Event>>>();

        public static void AddEventHandler(string name, Action<Event> handler)
        {
            lock (handlers)
            {
                List<Action<Event>> list;
                if (!handlers.TryGetValue(name, out list))
                    handlers[name] = list = new List<Action<Event>>();
                list.Add(handler);
            }
        }

        public static void RemoveEventHandler(string name, Action<Event> handler)
        {
            lock (handlers)
            {
                List<Action<Event>> list;
                if (handlers.TryGetValue(name, out list))
                    list.Remove(handler);
            }
        }

        public static void DispatchEvent(Event e)
        {
            Action<Event>[] receivers;
            lock (handlers)
            {
                List<Action<Event>> list;
                if (!handlers.TryGetValue(e.Name, out list))
                    return;
                // A copy, since a handler may add or remove handlers while it runs.
                receivers = list.ToArray();
            }
            foreach (var handler in receivers)
                handler(e);
        }
    }
}
