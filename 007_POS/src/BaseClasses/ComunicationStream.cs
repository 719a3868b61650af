/*
 * Base for the COM, TCP and UDP transports that terminal code talks through. Every member is
 * virtual with an empty or default body, so a subclass that skips an override reads 0, writes
 * nothing and reports false and null from the properties.
 */
using System.IO;

namespace POS.BaseClasses
{
    public class ComunicationStream
    {
        public virtual System.IO.Stream BaseStream { get; }

        public virtual void Open() { }

        public virtual void Close() { }

        public virtual bool IsOpen { get; }

        public virtual void Write(byte[] buffer, int offset, int count) { }

        public virtual int Read(byte[] buffer, int offset, int count) { return 0; }

        public virtual int ReadByte() { return 0; }

        public virtual bool DataAvailable { get; }

        public virtual void Flush() { }

        public virtual int ReadTimeout { get; set; }
    }
}
