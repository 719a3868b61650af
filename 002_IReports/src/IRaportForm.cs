using System.Collections.Generic;

namespace IReports {
    /// <summary>
    /// Implemented by forms that offer report entries and announce when the list changes.
    /// </summary>
    public interface IRaportForm {
       /// <summary>
       /// Informacja o zmianie zgłoszeń raportów
       /// </summary>
        event ReportsEventHandler ReportsChanged;
        /// <summary>
        /// Lista raportów
        /// </summary>
        IEnumerable<RaportFormPoz> Reports { get; }
    }
}
