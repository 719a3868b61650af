/*
 * Parses a report-total reply whose second parameter is a comma list. The first field is the
 * title, and each further field is one item coded as name, count and amount in hundredths,
 * separated by '|'. Fields that don't split into exactly three parts are dropped rather than
 * failing the whole reply.
 */
using POS.BaseClasses;
using System;
using System.Collections.Generic;

namespace POS.EService
{
    public class AnalysisReportTotalResponse : ResponseFrame
    {
        public class Item
        {
            public string Name { get; private set; }
            public int Count { get; private set; }
            public decimal Amount { get; private set; }
            public static Item Parse(string text)
            {
                var values = text.Split('|');
                // The amount is parsed as an integer and divided by 100, so "Cash|3|1250" gives
                // Count 3 and Amount 12.50. A non-numeric count or amount throws FormatException
                // instead of returning null.
                if (values.Length==3) { return new Item() { Name = values[0], Count = int.Parse(values[1]), Amount = (decimal)int.Parse(values[2]) / 100 }; }
                return null;
            }
        }

        public string Title { get; private set; }
        public List<Item> Items { get; private set; }

        public AnalysisReportTotalResponse(MessageID id, params string[] parametry)
        : base(id, parametry)
        {
            // Items is created before any parsing, so it is empty rather than null when the frame
            // has no second parameter.
            Items = new List<Item>();
            if (parametry.Length>1)
            {
                var values = parametry[1].Split(',');
                if (values.Length >0) { this.Title = values[0]; }
                for (int i = 1; i < values.Length; i++)
			    {
			        var item = Item.Parse(values[i]);
                    if (item != null) { this.Items.Add(item); }
			    }
            }

        }

        public AnalysisReportTotalResponse(FrameBase frame)
            : this(frame.ID, frame.Parametry)
        { }

    }
}
