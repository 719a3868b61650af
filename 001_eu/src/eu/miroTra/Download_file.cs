/*
 * Carries one download: the full URL to fetch, a target path and an identifier, all settable after
 * construction.
 */
using System;

namespace eu.miroTra
{
    public class Download_file
    {
        public String link { get; set; }
        public String path { get; set; }
        public String id { get; set; }

        public Download_file(String link, String path, String id)
        {
            this.link = link;
            this.path = path;
            this.id = id;
        }
    }
}
