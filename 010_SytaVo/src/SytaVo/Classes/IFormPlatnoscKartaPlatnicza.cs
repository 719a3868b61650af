/*
 * Declares a form contract that accepts a FormPlatnoscKartaPlatniczaResult and exposes an
 * EventHandler named ZatwierdzHandler.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SytaVo.SQL.Typy;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SytaVo.Classes
{
    /// <summary>
    /// Through ISynchronizeInvoke, a caller on another thread can marshal calls onto the control's
    /// thread.
    /// </summary>
    public interface IFormPlatnoscKartaPlatnicza : IContainerControl, ISynchronizeInvoke
    {
        void SetFormPlatnoscKartaPlatniczaResult(FormPlatnoscKartaPlatniczaResult result);
        EventHandler ZatwierdzHandler { get; }
    }
}
