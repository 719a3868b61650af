/*
 * Event data that carries one settable DataSource object, given to the constructor or assigned
 * later.
 */
using System;

namespace SytaVo.Classes
{
    public class DataSourceEventArgs : EventArgs
    {
        public object DataSource { get; set; }

        public DataSourceEventArgs()
        { }

        public DataSourceEventArgs(object dataSource) 
        { 
            this.DataSource = dataSource;
        }
    }
}
