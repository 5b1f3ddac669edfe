/*
 * Holds named on/off tips as a list. Each Tip keeps its name and state in a key-value pair exposed
 * by read-only properties, and a new Tip defaults to on.
 */
using System.Collections.Generic;

namespace PribeVio.Settings
{
    public class AppTips : List<Tip>
    {
        public void Add(string Name, bool Value)
        {
            var newtip = new Tip(Name, Value);
            this.Add(newtip);
        }
    }

    public class Tip
    {
        private KeyValuePair<string, bool> _Tip;
        private string _name;
        private bool _state;

        public string Name { get { return _Tip.Key; } }
        public bool State { get { return _Tip.Value; } }

        public Tip(string Name, bool State = true)
        {
            _name = Name;
            _state = State;
            _Tip = new KeyValuePair<string, bool>(Name, State);
        }
    }
}
