/*
 * Classifies a packet between two ports as a request or a response and, where possible, names the
 * service behind the port. loadData fills a table of well-known ports from an XML file.
 * getWkpDetail first checks the caller-set ServicePort list, then that table, then falls back to
 * comparing port numbers. getWkpDetailCached puts a one-entry cache in front of getWkpDetail and
 * answers the reversed port pair by flipping the cached direction. All state is static and shared
 * by every caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using System.IO;

namespace packetAnalyzer
{
    public static class wellKnownPort
    {
        #region variables

        /// <summary>
        /// Columns ip_prot, Name, Description and Port; created on first use by makeWKPTable.
        /// </summary>
        static DataTable dtWKP;

        /// <summary>
        /// Key of the single cached lookup: ports, protocol and the ServicePort contents that were
        /// in effect.
        /// </summary>
        static int _CachedFromPort = 0;
        static int _CachedToPort = 0;
        static int _CachedIp_prot = -1;
        static wkpDetail _CachedWkpd;

        static int[] _CachedServicePort = new int[] { };
        static int[] _ServicePort = new int[] { };
        /// <summary>
        /// Setting this changes getWkpDetail's results; the cache notices because it compares the
        /// array contents on each call.
        /// </summary>
        public static int[] ServicePort { set { _ServicePort = value; } }

        #endregion

        #region private methods
        private static void makeWKPTable()
        {
            if (dtWKP == null)
            {
                dtWKP = new DataTable();
                dtWKP.Columns.Add("ip_prot", typeof(int));
                dtWKP.Columns.Add("Name", typeof(string));
                dtWKP.Columns.Add("Description", typeof(string));
                dtWKP.Columns.Add("Port", typeof(int));                
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Every wellKnownPort element becomes one row, each child element's name picking the
        /// column. Rows are appended, so loading twice gives duplicates and findPort returns the
        /// first match. A missing file leaves the table unchanged and still returns true.
        /// </summary>
        public static bool loadData(string wellKnownPortFile)
        {
            makeWKPTable(); // in case dtWKP is NULL

            if (File.Exists(wellKnownPortFile))
            {
                XmlDocument dom = new XmlDocument();
                dom.Load(wellKnownPortFile);
                XmlNodeList nl = dom.GetElementsByTagName("wellKnownPort");

                DataRow dr;
                foreach (XmlElement wkpNode in nl)
                {
                    dr = dtWKP.NewRow();
                    foreach (XmlElement wkpChildNode in wkpNode.ChildNodes)
                    {
                        // Name and Description are kept as text; any other child, such as Port or
                        // ip_prot, must parse as an integer or int.Parse throws out of loadData.
                        switch (wkpChildNode.Name.ToUpper())
                        {
                            case ("NAME"):
                            case ("DESCRIPTION"):
                                dr[wkpChildNode.Name] = wkpChildNode.InnerText;
                                break;
                            default:
                                dr[wkpChildNode.Name] = int.Parse(wkpChildNode.InnerText);
                                break;
                        }
                    }

                    dtWKP.Rows.Add(dr);
                }

            }


            return true;
        }

        /// <summary>
        /// Compares by element order and value, so {80, 443} and {443, 80} count as different.
        /// </summary>
        private static bool isServicePortMatch(int[] servicePort01, int[] servicePort02)
        {
            if (servicePort01.Length != servicePort02.Length)
                return false;

            for (int i = 0; i < servicePort01.Length; i++)
            {
                if (servicePort01[i] != servicePort02[i])
                    return false;
            }

            return true;
        }

        public static wkpDetail getWkpDetailCached(int fromPort, int toPort, int ip_prot)
        {
            // The cache is hit only when the ServicePort contents are the same as when it was
            // filled.
            if (_CachedFromPort == fromPort && _CachedToPort == toPort && _CachedIp_prot == ip_prot 
                && isServicePortMatch(_ServicePort, _CachedServicePort))
            {      
                return _CachedWkpd;
            }
            else if (_CachedFromPort == toPort && _CachedToPort == fromPort && _CachedIp_prot == ip_prot 
                && isServicePortMatch(_ServicePort, _CachedServicePort))
            {       
                // A reversed pair reuses the cached service info in a new object with the opposite
                // direction, for example cached 51000 to 80 as request, so 80 to 51000 gives
                // response.
                wkpDetail obj = new wkpDetail();
                obj.wkpi = _CachedWkpd.wkpi;
                if (_CachedWkpd.packetDirection == packetDirection.request)
                    obj.packetDirection = packetDirection.response;
                else
                    obj.packetDirection = packetDirection.request;

                return obj;
            }
            else
            {
                // A reversed hit does not refill the cache, so the stored key stays in its
                // original direction.
                wkpDetail obj = getWkpDetail(fromPort, toPort, ip_prot);

                if (obj != null)
                {
                    _CachedFromPort = fromPort;
                    _CachedToPort = toPort;
                    _CachedIp_prot = ip_prot;
                    _CachedServicePort = _ServicePort;
                    _CachedWkpd = obj;
                }
                return obj;
            }
        }

        public static wkpDetail getWkpDetail(int fromPort, int toPort, int ip_prot)
        {
            makeWKPTable(); // in case dtWKP is NULL

            // see if we have a user-specified ServicePort (taking priority)
            wkpDetail wkpd = new wkpDetail();
            bool foundFromPort = false;
            bool foundToPort = false;

            // A port counts as found only if it occurs exactly once in ServicePort; a port listed
            // twice is treated as absent.
            IEnumerable<int> matchedPorts = _ServicePort.Where<int>(matchedPort => matchedPort == fromPort);
            if (matchedPorts.Count<int>() == 1)
                foundFromPort = true;

            matchedPorts = _ServicePort.Where<int>(matchedPort => matchedPort == toPort);
            if (matchedPorts.Count<int>() == 1)
                foundToPort = true;

            // Service ports take priority: traffic from a service port is a response and traffic
            // to one is a request, with no service info. When both or neither port is listed, the
            // well-known table decides.
            if (foundFromPort && !foundToPort)
            {
                wkpd.packetDirection = packetDirection.response;
                wkpd.wkpi = null;
                return wkpd;
            }

            if (!foundFromPort && foundToPort)
            {
                wkpd.packetDirection = packetDirection.request;
                wkpd.wkpi = null;
                return wkpd;
            }
            
            // see if we have well-known ports
            wellKnownPortInfo wkpiFromPort = findPort(fromPort, ip_prot);
            wellKnownPortInfo wkpiToPort = findPort(toPort, ip_prot);

            // Equal known ports, such as 53 to 53, are always treated as a request.
            if (fromPort == toPort && wkpiFromPort != null)
            {
                wkpd.packetDirection = packetDirection.request;
                wkpd.wkpi = wkpiToPort;
                return wkpd; 
            }

            // Only the source is well known, for example 80 to 51000 with 80 in the table, so the
            // packet is a response from that service.
            if (wkpiFromPort != null && wkpiToPort == null)
            {
                wkpd.packetDirection = packetDirection.response;
                wkpd.wkpi = wkpiFromPort;
                return wkpd;
            }

            if (wkpiFromPort == null && wkpiToPort != null)
            {
                wkpd.packetDirection = packetDirection.request;
                wkpd.wkpi = wkpiToPort;
                return wkpd;
            }

            // else
            if (fromPort < toPort)
            {
                // Both ports known or neither: the lower port is taken as the service, so 443 to
                // 51000 gives response and 51000 to 443 gives request, with no service info.
                wkpd.packetDirection = packetDirection.response;
                wkpd.wkpi = null ;
                return wkpd;
            }
            else
            {
                wkpd.packetDirection = packetDirection.request;
                wkpd.wkpi = null ;
                return wkpd;
            }

        }

        /// <summary>
        /// Linear scan returning a new copy of the first row matching both port and protocol, or
        /// null when none matches.
        /// </summary>
        public static wellKnownPortInfo findPort(int port, int ip_prot)
        {
            
            wellKnownPortInfo wkpi = new wellKnownPortInfo();

            makeWKPTable(); // in case dtWKP is NULL

            foreach (DataRow dr in dtWKP.Rows)
            {
                if ((int)dr["Port"] == port && (int)dr["ip_prot"] == ip_prot)
                {
                    wkpi.ip_prot = (int)dr["ip_prot"];
                    if (dr["Name"] != System.DBNull.Value)
                        wkpi.Name = (string)dr["Name"];
                    if (dr["Description"] != System.DBNull.Value)
                        wkpi.Description = (string)dr["Description"];
                    wkpi.Port = (int)dr["Port"];
                    return wkpi;
                }
            }

            return null;
        }

        /// <summary>
        /// Request means traffic toward the service port, response means traffic coming from it.
        /// </summary>
        public enum packetDirection
        {
            request = 0,
            response = 1
        }

        #endregion

    } // class wellKnownPort

    public class wellKnownPortInfo
    {
        public int ip_prot;
        public string Name;
        public string Description;
        public int Port;
    }

    public class wkpDetail
    {
        public wellKnownPort.packetDirection packetDirection;
        /// <summary>
        /// Null when the direction was decided by ServicePort or by the port comparison rather than
        /// the table.
        /// </summary>
        public wellKnownPortInfo wkpi;
    }



}
