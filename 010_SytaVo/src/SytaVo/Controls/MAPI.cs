/*
 * Builds the unmanaged recipient and attachment arrays that Simple MAPI expects from two lists of
 * strings, then opens a new message in the mail program through MAPISendMail. Recipients and
 * attachments are collected first, and SendMailPopup is called after them. The blocks are
 * allocated and freed inside that one call. The three private types mirror the Simple MAPI
 * structures field for field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SytaVo.Controls
{
    /// <summary>
    /// A new message in the user's mail program (Simple MAPI, MAPISendMail), with the recipients
    /// and attachments added before it is shown.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// Neither list is ever cleared, so a second SendMailPopup sends the same recipients and
        /// files again, plus any added since.
        /// </summary>
        private readonly List<string> _to = new List<string>();
        private readonly List<string> _attachments = new List<string>();

        public void AddRecipientTo(string email)
        {
            _to.Add(email);
        }

        public void AddAttachment(string file)
        {
            _attachments.Add(file);
        }

        /// <summary>
        /// Shows the message in the mail program; the result code of MAPISendMail (0 is success).
        /// </summary>
        public int SendMailPopup(string subject, string body)
        {
            // MAPI_LOGON_UI lets the mail program ask for a logon, MAPI_DIALOG shows the message
            // for editing instead of sending it at once, and MAPI_TO marks a primary recipient.
            const int MAPI_LOGON_UI = 0x1, MAPI_DIALOG = 0x8, MAPI_TO = 1;
            int size = Marshal.SizeOf(typeof(MapiRecipDesc));
            // The structures sit back to back in one block, so with three recipients it holds 3 *
            // size bytes and the second starts at recips + size. An empty list keeps the pointer
            // at zero, the count passed is 0, and finally frees nothing.
            IntPtr recips = _to.Count > 0 ? Marshal.AllocHGlobal(size * _to.Count) : IntPtr.Zero;
            int fsize = Marshal.SizeOf(typeof(MapiFileDesc));
            IntPtr files = _attachments.Count > 0 ? Marshal.AllocHGlobal(fsize * _attachments.Count) : IntPtr.Zero;
            try
            {
                for (int i = 0; i < _to.Count; i++)
                    Marshal.StructureToPtr(new MapiRecipDesc { recipClass = MAPI_TO, name = _to[i], address = "SMTP:" + _to[i] }, recips + i * size, false);
                for (int i = 0; i < _attachments.Count; i++)
                    Marshal.StructureToPtr(new MapiFileDesc { position = -1, path = _attachments[i], name = Path.GetFileName(_attachments[i]) }, files + i * fsize, false);

                MapiMessage msg = new MapiMessage
                {
                    subject = subject,
                    noteText = body,
                    recipCount = _to.Count,
                    recips = recips,
                    fileCount = _attachments.Count,
                    files = files
                };
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, MAPI_LOGON_UI | MAPI_DIALOG, 0);
            }
            finally
            {
                if (recips != IntPtr.Zero)
                    Marshal.FreeHGlobal(recips);
                if (files != IntPtr.Zero)
                    Marshal.FreeHGlobal(files);
            }
        }

        [DllImport("MAPI32.DLL")]
        private static extern int MAPISendMail(IntPtr session, IntPtr hwnd, MapiMessage message, int flags, int reserved);

        /// <summary>
        /// Field order and the ANSI character set must match the C structure; fields not set here
        /// are passed as zero or null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }
    }
}
