/*
 * Start binds the socket and arms the first receive. Each callback copies the datagram out of the
 * shared buffer, passes it to the handler on the socket's callback thread rather than the UI
 * thread, and then arms the next receive. Send uses the same socket, so it returns false until
 * Start has succeeded.
 */
using System;
using System.Net;
using System.Net.Sockets;
using ObstacleDetection.Util;

namespace ObstacleDetection.UdpEngine
{
    /// <summary>
    /// One received datagram: its bytes, their count and the endpoint that sent them.
    /// </summary>
    public class AsyncUDPState
    {
        public byte[] buffer;
        public int m_iLen;
        public EndPoint remote;
    }

    public class AsyncSocketUDPEventArgs : EventArgs
    {
        public AsyncUDPState _state;

        public AsyncSocketUDPEventArgs(AsyncUDPState state)
        {
            _state = state;
        }
    }

    /// <summary>
    /// The program's one UDP socket, bound on the configured port: it receives asynchronously and
    /// hands each datagram to the handler, and sends from the same port so boards can answer to it.
    /// </summary>
    public class CAsyncSocketUDPServer : CSingleInstance<CAsyncSocketUDPServer>
    {
        /// <summary>
        /// 65536 bytes is larger than any UDP payload, so no datagram is cut short.
        /// </summary>
        public const int m_iMaxBufLen = 65536;
        private Socket m_socket;
        /// <summary>
        /// Reused for every receive; this is only sound because the next receive is armed after the
        /// current datagram has been copied out.
        /// </summary>
        private byte[] m_arrReceiveBuf = new byte[m_iMaxBufLen];
        private EventHandler<AsyncSocketUDPEventArgs> m_handler;

        public bool Start(EventHandler<AsyncSocketUDPEventArgs> handler)
        {
            try
            {
                m_handler = handler;
                m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Mono would share the port with another instance otherwise.
                m_socket.ExclusiveAddressUse = true;
                m_socket.Bind(new IPEndPoint(IPAddress.Any, CSingleInstance<CIniMgt>.GetInstance().GetUdpPort()));
                BeginReceive();
                return true;
            }
            catch (Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("bind udp port failed", ex);
                // A null socket makes Send return false.
                m_socket = null;
                return false;
            }
        }

        private void BeginReceive()
        {
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            // The endpoint passed here is only a placeholder; the real sender is read in
            // EndReceiveFrom.
            m_socket.BeginReceiveFrom(m_arrReceiveBuf, 0, m_arrReceiveBuf.Length, SocketFlags.None, ref remote, ReceiveCallback, null);
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int iLen = m_socket.EndReceiveFrom(ar, ref remote);
                AsyncUDPState state = new AsyncUDPState();
                state.buffer = new byte[iLen];
                // The copy gives the handler its own bytes, which the next receive into the shared
                // buffer cannot overwrite.
                Array.Copy(m_arrReceiveBuf, state.buffer, iLen);
                state.m_iLen = iLen;
                state.remote = remote;
                // An exception from the handler is caught and logged below, and receiving still
                // continues.
                m_handler(this, new AsyncSocketUDPEventArgs(state));
            }
            catch (Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("receive udp data failed", ex);
            }
            try
            {
                // A separate try lets the loop re-arm even after a failed datagram; if
                // BeginReceive itself throws, it is logged and no further callback is scheduled.
                BeginReceive();
            }
            catch (Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("restart udp receive failed", ex);
            }
        }

        /// <summary>
        /// Returns false when Start has not succeeded, when remote is null, or when SendTo throws.
        /// </summary>
        public bool Send(byte[] arrBuf, IPEndPoint remote)
        {
            if (m_socket == null || remote == null)
            {
                return false;
            }
            try
            {
                m_socket.SendTo(arrBuf, remote);
                return true;
            }
            catch (Exception ex)
            {
                CSingleInstance<CLogHelper>.GetInstance().WriteLog("send udp data failed", ex);
                return false;
            }
        }
    }
}
