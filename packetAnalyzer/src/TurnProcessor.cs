/*
 * Receives each decoded packet from the base class's processTrace and groups it into turns.
 * wellKnownPort first decides whether the packet is a request or a response. The packet's ends are
 * then put in requester-to-responder order and used to look up the open turn for that key. The
 * packet then opens a new turn, is added to the open one, or closes the open one and starts
 * another. A turn moves from Request to Response to Complete. Server ports are collected as turns
 * open, and appTurns and dtTurns are recomputed from the list on every read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace packetAnalyzer
{
    /// <summary>
    /// Groups packets into turns: a request in one direction followed by its response, keyed by
    /// protocol, both addresses and both ports.
    /// </summary>
    public class TurnProcessor : PacketProcessor
    {
        /// <summary>
        /// Holds every turn in creation order, completed ones included; this class never removes
        /// any, so lookups scan a list that grows with the capture.
        /// </summary>
        private List<Turn> _turns = new List<Turn>();
        public List<Turn> Turns
        {
            get { return this._turns; }
        }

        /// <summary>
        /// Converts the turn list on every read rather than keeping a table, so repeated reads
        /// repeat the work.
        /// </summary>
        public DataTable dtTurns
        {
            get { return util.GenericListToDataTable(this._turns); }
        }

        /// <summary>
        /// Responder-side ports recorded by addNewTurn, each kept once in the order first seen.
        /// </summary>
        private List<int> _ServerPorts = new List<int>();
        public List<int> ServerPorts
        {
            get { return this._ServerPorts; }
        }

        /// <summary>
        /// Payloads stop growing once their stored length reaches this limit, but one append can
        /// still take them past it; byte counters keep counting regardless.
        /// </summary>
        private int _maxPayloadSize = 50000;
        public int maxPayloadSize
        {
            get { return this._maxPayloadSize; }
            set { this._maxPayloadSize = value; }
        }

        /// <summary>
        /// Sums each turn's appTurnWeight. For example, a turn opened by a bare SYN gets weight 1,
        /// and its first response data later adds 1, so it counts as 2.
        /// </summary>
        public int appTurns
        {
            get
            {
                int pktTurnCount = 0;
                foreach (Turn turn in this._turns)
                {
                    pktTurnCount += turn.appTurnWeight;
                }
                return pktTurnCount;
            }
        }

        /// <summary>
        /// Works in this order: the port-based direction, the ICMP override, the lookup of the open
        /// turn, then a choice between new, closed-and-new, or updated by payload and SYN flags.
        /// </summary>
        internal override void processPacket(int ipProtocolNumber, string ip01, string ip02, int port01, int port02, int bytes, Byte[] payload, double deltaTime, IpInfo ipInfo, int packetNumber)
        {

            // The object may be the shared cached entry, so the ICMP direction set below is also
            // written into that entry.
            wkpDetail wkpd = wellKnownPort.getWkpDetailCached(port01, port02, ipProtocolNumber);

            // For ICMP the echo type overrides the port-based direction.
            if (ipProtocolNumber == (int)PacketDotNet.ProtocolType.Icmp)
            {
                if (ipInfo.ICMPEchoRequest)
                    wkpd.packetDirection = wellKnownPort.packetDirection.request;
                if (ipInfo.ICMPEchoResponse)
                    wkpd.packetDirection = wellKnownPort.packetDirection.response; 
            }

            Turn activeTurn = null;
            
            // Requests are looked up with their own order, since that already matches the stored
            // requester-to-responder key.
            if (wkpd.packetDirection == wellKnownPort.packetDirection.request)
            {
                activeTurn = getMatchingActiveTurn(ipProtocolNumber, ip01, ip02, port01, port02);
            }
            else
            {
                // A response is looked up with the ends swapped, because turns are stored from the
                // requester's point of view.
                activeTurn = getMatchingActiveTurn(ipProtocolNumber, ip02, ip01, port02, port01);
            }

            // With no open turn, any packet opens one, even an empty ACK, and the turn starts on
            // the side given by the direction.
            if (activeTurn == null)
            {
                addNewTurn(wkpd, ipProtocolNumber, ip01, ip02, port01, port02, bytes, payload, deltaTime, ipInfo, packetNumber);
            }
            else if (payload.Length > 0)
            {
                // New request data after a response closes the old turn and opens a new one on the
                // same connection.
                if (activeTurn.turnState == TurnState.Response && wkpd.packetDirection == wellKnownPort.packetDirection.request)
                {
                    activeTurn.turnState = TurnState.Complete;
                    addNewTurn(wkpd, ipProtocolNumber, ip01, ip02, port01, port02, bytes, payload, deltaTime, ipInfo, packetNumber);
                }
                else
                {
                    updateTurn(activeTurn, wkpd, ipProtocolNumber, ip01, ip02, port01, port02, bytes, payload, deltaTime, ipInfo, packetNumber);
                }
            }
            else if (ipInfo.Syn && !ipInfo.Ack)
            {
                // A bare SYN closes the open turn for the same key, so a reused port pair starts a
                // fresh turn instead of extending the old one.
                activeTurn.turnState = TurnState.Complete;
                addNewTurn(wkpd, ipProtocolNumber, ip01, ip02, port01, port02, bytes, payload, deltaTime, ipInfo, packetNumber);
            }
            else
            {
                // Other empty packets, such as ACKs and FINs, including a SYN-ACK, extend the open
                // turn without changing its state.
                updateTurn(activeTurn, wkpd, ipProtocolNumber, ip01, ip02, port01, port02, bytes, payload, deltaTime, ipInfo, packetNumber);
            }

        }

        /// <summary>
        /// Compares fields in exact order, so callers must pass the requester first. It returns the
        /// first turn in list order that is not Complete, or null.
        /// </summary>
        private Turn getMatchingActiveTurn(int ipProtocolNumber, string ip01, string ip02, int port01, int port02)
        {
            Turn turnMatch = null;
            foreach (Turn turn in this._turns)
            {
                if (turn.ipProtocolNumber == ipProtocolNumber
                    && turn.requestIP == ip01
                    && turn.responseIP == ip02
                    && turn.requestPort == port01
                    && turn.responsePort == port02
                    && turn.turnState != TurnState.Complete) // port in addition to ip
                {
                    turnMatch = turn;
                    break;
                }
            }
            return turnMatch;
        }

        /// <summary>
        /// The turn is always keyed as requester to responder, whichever side the first packet came
        /// from, and the responder's port is recorded as a server port.
        /// </summary>
        private void addNewTurn(wkpDetail wkpd, int ipProtocolNumber, string ip01, string ip02, int port01, int port02, int bytes, Byte[] payload, double deltaTime, IpInfo ipInfo, int packetNumber)
        {
            Turn newActiveTurn = new Turn();
            newActiveTurn.ipProtocolNumber = ipProtocolNumber;
            // The direction picks which side the first packet fills. A response-first turn still
            // stores the response packet's destination as requestIP, so later requests match it.
            if (wkpd.packetDirection == wellKnownPort.packetDirection.request)
            {
                newActiveTurn.requestIP = ip01;
                newActiveTurn.responseIP = ip02;
                newActiveTurn.requestPort = port01;
                newActiveTurn.responsePort = port02;
                newActiveTurn.setRequestPayload(payload);
                newActiveTurn.requestBytes = bytes;
                newActiveTurn.requestIpStart = deltaTime;
                newActiveTurn.requestIpEnd = deltaTime;
                newActiveTurn.turnState = TurnState.Request;
                newActiveTurn.requestPackets++;

                this.updateServerPortList(port02);
            }
            else
            {
                newActiveTurn.requestIP = ip02;
                newActiveTurn.responseIP = ip01;
                newActiveTurn.requestPort = port02;
                newActiveTurn.responsePort = port01;
                newActiveTurn.setResponsePayload(payload);
                newActiveTurn.responseBytes = bytes;
                newActiveTurn.responseIpStart = deltaTime;
                newActiveTurn.responseIpEnd = deltaTime;
                newActiveTurn.turnState = TurnState.Response;
                newActiveTurn.responsePackets++;

                this.updateServerPortList(port01);
            }

            // Application start and end times and payload byte totals are set here only for
            // packets with payload or a bare SYN. A turn opened by an empty non-SYN packet leaves
            // them unset.
            if (payload.Length > 0 || (ipInfo.Syn && !ipInfo.Ack))
            {
                // A SYN adds one application turn even without payload.
                if (ipInfo.Syn && !ipInfo.Ack)
                {
                    newActiveTurn.appTurnWeight += 1;
                }
                if (wkpd.packetDirection == wellKnownPort.packetDirection.request)
                {
                    newActiveTurn.requestAppStart = deltaTime;
                    newActiveTurn.requestAppEnd = deltaTime;
                    newActiveTurn.requestPayloadBytes += payload.Length;
                }
                else
                {
                    newActiveTurn.responseAppStart = deltaTime;
                    newActiveTurn.responseAppEnd = deltaTime;
                    newActiveTurn.responsePayloadBytes += payload.Length;
                }
            }
            // Packet numbers come from the base class's frame counter, which counts every frame,
            // so they match positions in the capture file.
            newActiveTurn.firstPacketNumber = packetNumber;
            newActiveTurn.lastPacketNumber = packetNumber;

            // wkpi is null when the direction came from user service ports or the lower-port rule,
            // so the name and description stay unset.
            if (wkpd.wkpi != null)
            {
                newActiveTurn.wkpName = wkpd.wkpi.Name;
                newActiveTurn.wkpDescription = wkpd.wkpi.Description;
            }

            this._turns.Add(newActiveTurn);

        } // addNewTurn
        
        /// <summary>
        /// Packets with payload are counted on the side of their own direction; empty packets
        /// follow the turn's current state.
        /// </summary>
        private void updateTurn(Turn activeTurn, wkpDetail wkpd, int ipProtocolNumber, string ip01, string ip02, int port01, int port02, int bytes, Byte[] payload, double deltaTime, IpInfo ipInfo, int packetNumber)
        {
            if (payload.Length > 0)
            {
                if (wkpd.packetDirection == wellKnownPort.packetDirection.request)
                {
                    activeTurn.requestPackets++;
                    // The check uses the length before appending, so a 60000-byte packet added to
                    // 40000 stored bytes gives 100000 with the default 50000 limit.
                    if (activeTurn.requestPayloadLength < this._maxPayloadSize)
                    {
                        // Copies the stored bytes plus the new payload into a new array, so each
                        // append costs the current stored length. The size check bounds how far
                        // this grows.
                        using(MemoryStream stream = new MemoryStream())
                        {
                            stream.Write(activeTurn.getRequestPayload(), 0, activeTurn.requestPayloadLength);
                            stream.Write(payload, 0, payload.Length);
                        
                            activeTurn.setRequestPayload(stream.ToArray());
                        }
                    }

                    // After being set to this packet's time, requestAppStart is no longer before
                    // requestIpStart, so this move happens at most once per turn.
                    if (activeTurn.requestIpStart > activeTurn.requestAppStart)
                    {
                        activeTurn.requestAppStart = deltaTime;
                    }

                    activeTurn.lastPacketNumber = packetNumber;

                    // IP and application end times both advance to this packet, since it carries
                    // payload.
                    activeTurn.requestIpEnd = deltaTime;
                    activeTurn.requestAppEnd = deltaTime;

                    activeTurn.requestBytes += bytes;
                    activeTurn.requestPayloadBytes += payload.Length;
                }
                else
                {
                    // The first response data moves the turn from Request to Response and counts
                    // one application turn.
                    if (activeTurn.turnState == TurnState.Request)
                    {
                        // For turns opened by a request, the response IP start is set at the first
                        // response data. Turns opened by a response already set it in addNewTurn.
                        activeTurn.responseIpStart = deltaTime;
                        activeTurn.turnState = TurnState.Response;
                        activeTurn.appTurnWeight += 1;
                    }

                    activeTurn.responsePackets++;
                    // Uses the same pre-append length check as the request side, so one append can
                    // pass maxPayloadSize.
                    if (activeTurn.responsePayloadLength < this._maxPayloadSize)
                    {
                        using (MemoryStream stream = new MemoryStream())
                        {
                            stream.Write(activeTurn.getResponsePayload(), 0, activeTurn.responsePayloadLength);
                            stream.Write(payload, 0, payload.Length);

                            activeTurn.setResponsePayload(stream.ToArray());
                        }
                    }

                    if (activeTurn.responseIpStart > activeTurn.responseAppStart)
                    {
                        activeTurn.responseAppStart = deltaTime;
                    }

                    activeTurn.lastPacketNumber = packetNumber;

                    activeTurn.responseIpEnd = deltaTime;
                    activeTurn.responseAppEnd = deltaTime;
                    activeTurn.responseBytes += bytes;
                    activeTurn.responsePayloadBytes += payload.Length;
                }
            }
            else // no payload
            {
                // Empty packets are counted on the side of the turn's current state, not their own
                // direction.
                activeTurn.lastPacketNumber = packetNumber;

                if (activeTurn.turnState == TurnState.Request)
                {
                    activeTurn.requestPackets++;
                    activeTurn.requestBytes += bytes;
                    // Only the IP end time moves here; application times and payload byte totals
                    // change only for packets with payload.
                    activeTurn.requestIpEnd = deltaTime;
                }
                else
                {
                    activeTurn.responsePackets++;
                    activeTurn.responseBytes += bytes;
                    activeTurn.responseIpEnd = deltaTime;
                }

            }
        }

        /// <summary>
        /// A linear scan keeps each port once. For example, ten turns to port 80 leave a single 80
        /// in the list.
        /// </summary>
        private void updateServerPortList(int port)
        {
            bool isNewPort = true;
            foreach (int serverPort in _ServerPorts)
            {
                if (port == serverPort)
                {
                    isNewPort = false;
                    break;
                }
            }
            if (isNewPort)
            {
                _ServerPorts.Add(port);
            }
        }

    } // class
}
