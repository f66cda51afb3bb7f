/*
 * Keeps a backlog item's name, description and its packets, keyed by each packet's Id in a sorted
 * list. Setters and AddPacket call touch after changing state, and GetPacketArray returns a
 * copied, optionally re-sorted view.
 */
using System;
using System.Collections.Generic;

namespace ProjectLib
{
    [Serializable]
    public class BacklogItem : ProjectObject
    {
        public BacklogItem()
        {
            _name = "";
            _description = "";
            _packets = new SortedList<Guid, Packet>();
        }

        public Packet AddPacket(string name)
        {
            Packet p = new Packet();
            p.Name = name;
            // SortedList.Add throws ArgumentException if this Id is already a key, so each new
            // packet needs a distinct Id.
            _packets.Add(p.Id, p);
            touch();
            return p;
        }

        public System.Collections.ArrayList GetPacketArray( System.Collections.IComparer comparer ) {
            var list = new System.Collections.ArrayList();
            // Without a comparer, the result keeps the list's ascending Guid key order.
            foreach( KeyValuePair<Guid,Packet> p in _packets ) {
                list.Add( p.Value );
            }
            if( null != comparer )
                list.Sort( comparer );

            return list;
        }

        private SortedList<Guid, Packet> _packets;

        public String Name
        {
            get { return _name; }
            set { _name = value; this.touch(); }
        }
        private string _name = "";

        public String Description
        {
            get { return _description; }
            set { _description = value; this.touch(); }
        }
        private string _description = "";

        /// <summary>
        /// This returns the live list, so changes made through it skip touch.
        /// </summary>
        public SortedList<Guid, Packet> Packets
        {
            get { return _packets; }
        }
        
    }
}
