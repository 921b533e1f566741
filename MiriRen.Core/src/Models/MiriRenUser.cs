/*
 * Holds one user's identity, network addresses, names and open time as plain settable properties.
 */
using System;

namespace MiriRen.Core.Models
{
    public class MiriRenUser 
    {
        public int Uid { get; set; }
        public string IpOut { get; set; }
        /// <summary>
        /// The unsigned number forms of the IPs sit beside their strings; nothing here keeps the
        /// pairs in sync.
        /// </summary>
        public uint IpOutNumber { get; set; }
        public string IpAddress { get; set; }
        public string IpIn { get; set; }
        public uint IpInNumber { get; set; }
        public string ComputerName { get; set; }
        public string UserName { get; set; }
        public string QQId { get; set; }
        public string QQName { get; set; }
        public DateTime OpenTime { get; set; }
    }
}
