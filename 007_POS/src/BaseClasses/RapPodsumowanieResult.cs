/*
 * Read-only record of a report: TID, MID, start and end numbers, title, item rows and the raw
 * response object, all set once by the constructor.
 */
using System;

namespace POS.BaseClasses
{
    public class RapPodsumowanieResult
    {
        public String TID { get; private set; }
        public String MID { get; private set; }
        public String StartNumber { get; private set; }
        public String EndNumber { get; private set; }
        public String Title { get; private set; }
        public Item[] Items { get; private set; }
        public object OrginalResponseData { get; private set; }
        
        public RapPodsumowanieResult(String tid, String mid, String start, String end, String title, Item[] items, object orginalResponse)
        {
            TID = tid;
            MID = mid;
            StartNumber = start;
            EndNumber = end;
            Title = title;
            Items = items;
            OrginalResponseData = orginalResponse;
        }

        public class Item
        {
            public String Type { get; private set; }
            public int Count { get; private set; }
            public decimal Amount { get; private set; }

            public Item(String type, int count, decimal amount)
            {
                Type = type;
                Count = count;
                Amount = amount;
            }

            /// <summary>
            /// Accumulates into an existing row. For example, a row of 2 and 10.00 given Add(3,
            /// 5.50) becomes 5 and 15.50.
            /// </summary>
            public void Add(int count, decimal amount)
            {
                Count += count;
                Amount += amount;
            }
        }
    }
}
