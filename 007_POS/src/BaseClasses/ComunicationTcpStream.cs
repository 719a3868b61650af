/*
 * Connects to a terminal over TCP and exposes the connection's NetworkStream through the
 * ComunicationStream members. The constructor only records the endpoint, and Open must run before
 * Read, Write, Flush, DataAvailable or BaseStream, because those use the stream that Open assigns.
 * Each Open builds a fresh TcpClient with a 3-second receive timeout, so a ReadTimeout set before
 * Open is replaced.
 */
using System;
using System.Net;
using System.Net.Sockets;


namespace POS.BaseClasses
{
    public class ComunicationTcpStream : ComunicationStream
    {
        TcpClient _client;
        IPEndPoint _remoteEndPoint;
        NetworkStream _stream;

        public ComunicationTcpStream(IPAddress adress, short port)
        {
            _client = new TcpClient();
            _remoteEndPoint = new IPEndPoint(adress, port);
        }

        public override System.IO.Stream BaseStream
        {
            get { return _stream; }
        }

        public override void Open()
        {
            _client = new TcpClient();
            _client.ReceiveTimeout = 3000;

            // BeginConnect plus a 3-second wait on its handle bounds the connect time. On timeout
            // the client is closed and TimeoutException is thrown; otherwise EndConnect rethrows
            // any connection error.
            var result = _client.BeginConnect(_remoteEndPoint.Address, _remoteEndPoint.Port, null, null);

            var success = result.AsyncWaitHandle;
            try
            {

                if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3), false))
                {
                    _client.Close();
                    throw new TimeoutException();
                }

                _client.EndConnect(result);
            }
            finally
            {
                // The wait handle is closed in the finally, so it is released on success, on
                // timeout and on a failed EndConnect alike.
                success.Close();
            }
            _stream = _client.GetStream();
        }

        public override void Close()
        {
            _client.Close();
        }

        public override bool IsOpen
        {
            // Socket.Connected reflects the state as of the last socket operation, so a peer that
            // has dropped can still report true until a read or write fails.
            get { return ((_client.Client != null) && (_client.Connected)); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return _stream.Read(buffer, offset, count);
        }

        public override int ReadByte()
        {
            return _stream.ReadByte();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _stream.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            _stream.Flush();
        }

        public override bool DataAvailable
        {
            get { return (_stream.DataAvailable); }
        }

        public override int ReadTimeout
        {
            get { return _client.ReceiveTimeout; }
            set { _client.ReceiveTimeout = value; }
        }
    }
}
