/*
 * Registry and factory for terminal implementations. The static constructor builds the list of
 * known types once and adds one more type when TerminalWrapper reports that it is active.
 * GetKnownTerminalName maps a type to a display name. The Create overloads build a chosen type by
 * reflection with no arguments, with a serial port, or with an IP address and port. The type must
 * derive from Terminal and have a matching constructor, or Activator or the cast throws.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using POS.WorldLine;

namespace POS.BaseClasses
{
    public class TerminalFactory
    {
        private static List<Type> _knownTypes;

        static TerminalFactory()
        {
            _knownTypes = new List<Type>();

            _knownTypes = new List<Type> { typeof(POS.FirstData.ECR_POS_4_33.Terminal),
                                            typeof(POS.Bitel.FLEX7000),
                                            typeof(POS.Ingenico.IiSelf),                                            
                                            typeof(POS.Ingenico.IiSelf_COM),
                                            typeof(POS.Elavon.iCT250),
                                            typeof(POS.PayTel.TerminalEcrEft),
                                            typeof(POS.PEKAO.TerminalEcrEft),
                                            typeof(POS.EService.Terminal),
                                            typeof(POS.PEP.Terminal),
                                            typeof(POS.WorldLine.TerminalSiXml)
            };                                          

            if (TerminalWrapper.IsActive())
            {
                _knownTypes.Add(TerminalWrapper.GetTermianalType());
            }
        }

        public static Type[] KnownTypes
        {
            // ToArray gives each caller its own array, so changing the returned array does not
            // change the registry.
            get { return _knownTypes.ToArray(); }
        }

        /// <summary>
        /// Types are compared exactly, so a subclass of a listed type gets "UNKNOWN". The two
        /// WorldLine names come from each type's NAME member.
        /// </summary>
        public static string GetKnownTerminalName(Type type)
        {
            if (type == typeof(POS.FirstData.ECR_POS_4_33.Terminal))
                return "POLCARD ECR-POS v4.33";
            if (type == typeof(POS.Bitel.FLEX7000))
                return "Bitel FLEX7000";
            if (type == typeof(POS.Ingenico.IiSelf))
                return "Ingenico iUP250 IP";
            if (type == typeof(POS.Ingenico.IiSelf_COM))
                return "Ingenico iUP250 COM";
            if (type == typeof(POS.Elavon.iCT250))
                return "Elavon Smartlink v1.04";
            if (type == typeof(POS.PayTel.TerminalEcrEft))
                return "PayTel ECR-EFT";
            if (type == typeof(POS.PEKAO.TerminalEcrEft))
                return "PEKAO ECR-EFT";
            if (type == typeof(POS.EService.Terminal))
                return "eService v2.0.9";
            if (type == typeof(POS.PEP.Terminal))
                return "Polskie ePłatności v1.0.2";
            if (type == typeof(POS.WorldLine.Terminal))
                return POS.WorldLine.Terminal.NAME;
            if (type == typeof(POS.WorldLine.TerminalSiXml))
                return POS.WorldLine.TerminalSiXml.NAME;

            return "UNKNOWN";
        }

        public static Terminal Create(System.Type t)
        {
            // The true argument allows a non-public parameterless constructor to be used.
            return (Terminal)Activator.CreateInstance(t, true);
        }

        public static Terminal Create(System.Type t, SerialPort serialPort)
        {
            return (Terminal)Activator.CreateInstance(t, serialPort);
        }

        public static Terminal Create(System.Type t, IPAddress addressIp, short port)
        {
            // The arguments are matched to a constructor by their runtime types, so the target
            // needs an (IPAddress, short) constructor; without one, MissingMethodException is
            // thrown.
            return (Terminal)Activator.CreateInstance(t, addressIp, port);
        }
    }
}
