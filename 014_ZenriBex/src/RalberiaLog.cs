/*
 * Buffers log entries in memory while Enable is true, and Save appends each one to FileName as a
 * text line; entries added while disabled are dropped. Save swallows any exception from writing
 * and clears the buffer either way, so entries whose write failed are lost, and a disabled log
 * simply discards its buffer.
 */
using System;
using System.IO;

namespace ZenriBex
{
    public class RalberiaLog
    {
        private System.Collections.ArrayList items;
        public String FileName { get; set; }
        public Boolean Enable { get; set; }

        public RalberiaLog()
        {
            items = new System.Collections.ArrayList();
        }

        public void Add(RalberiaLogItem item)
        {
            if (Enable)
            {
                items.Add(item);
            }
        }

        public void AddAndSave(RalberiaLogItem item)
        {
            Add(item);
            Save();
        }

        public void Save()
        {
            if (Enable)
            {
                try
                {
                    foreach (RalberiaLogItem item in items)
                    {
                        File.AppendAllText(FileName, item.ToString()+Environment.NewLine);
                    }
                }
                catch
                {
                }
            }
            items.Clear();
        }
    }

    public class RalberiaLogItem
    {
        private DateTime _date;
        private String _info;
        private Exception _exception;

        public DateTime Date
        {
            get
            {
                return _date;
            }
        }
        public String Info
        {
            get
            {
                return _info;
            }
        }
        public Exception Exception
        {
            get
            {
                return _exception;
            }
        }


        public RalberiaLogItem(DateTime date, String info)
        {
            _date = date;
            _info = info;
        }
        public RalberiaLogItem(DateTime date,String info,Exception exception)
        {
            _date = date;
            _info = info;
            _exception = exception;
        }

        /// <summary>
        /// The date is written to the second as yyyy-MM-dd HH:mm:ss, then a space and the info.
        /// When an exception was given, its Message goes on the next line, so that entry spans two
        /// lines in the file.
        /// </summary>
        public override string ToString()
        {
            return _date.ToString("yyyy-MM-dd HH:mm:ss") + " " + _info + (_exception ==null? "" : Environment.NewLine + Exception.Message);
        }
    }
}
