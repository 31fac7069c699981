using System.Collections.Generic;

namespace FenteVo.Source.Events
{
    /// <summary>
    /// A named message sent through the EventDispatcher, with what the receiver needs in Attributes.
    /// </summary>
    public class Event
    {
        public Event(string name)
        {
            Name = name;
            Attributes = new Dictionary<string, object>();
        }

        public string Name { get; private set; }

        public IDictionary<string, object> Attributes { get; private set; }
    }
}
