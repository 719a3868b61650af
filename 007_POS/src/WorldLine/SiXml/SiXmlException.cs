/*
 * Turns a SiXml error response into an exception and maps result codes to display texts. The
 * constructor takes the message text, result code and native error from the response, so a handler
 * needs only the exception. The static lookup uses no instance state and accepts any ResultCode,
 * including the one this exception holds. It returns a fixed literal for each listed code and the
 * code's integer as text for anything else.
 */
using POS.DataExchange;
using System;

namespace POS.WorldLine.SiXml
{
    /// <summary>
    /// Carries the response's ResultCode and NativeError alongside the inherited Message. A handler
    /// can then branch on the code, or show the text, without keeping the response object.
    /// </summary>
    public class SiXmlException : Exception
    {
        /// <summary>
        /// Only the constructor assigns this, because the setter is private and no other member of
        /// the class writes it. It keeps the value the response reported for the exception's whole
        /// lifetime.
        /// </summary>
        public ResultCode ResultCode { get; private set; }
        /// <summary>
        /// NativeError is a class, so this holds the same object as the response rather than a
        /// copy. Whatever the response held, null included, is what callers see here.
        /// </summary>
        public NativeError NativeError { get; private set; }


        /// <summary>
        /// response.ErrorMessage is read in the base-constructor call, before the body runs, and
        /// becomes the exception's Message. The response is therefore dereferenced before either
        /// property is set.
        /// </summary>
        public SiXmlException(SiXmlResponseError response) : base(response.ErrorMessage)
        {
            ResultCode = response.ResultCode_;
            NativeError = response.NativeError;

        }

        /// <summary>
        /// Maps a result code to a fixed text for display. Each listed enum member returns its own
        /// literal, and any other value falls through to its decimal number. The method reads no
        /// state, so the same code gives the same text on every call.
        /// </summary>
        public static string GetResultCodeDescription(ResultCode code)
        {
            // A switch over enum constants does not compile with two cases of the same value, so
            // every listed member has a distinct underlying number and at most one case matches.
            // There is no default branch, which lets unmatched codes reach the fallback at the
            // end.
            switch (code)
            {
                // Ok is listed so that a success code also gets a text instead of its number.
                case ResultCode.Ok:
                    return "Ok";
                // Api-prefixed codes cover faults reported at API level: cancellation from the
                // ECR, bad answers, disabled or disallowed functions, persistence, and connect
                // failure, lost connection or timeout toward the server or the terminal. Each of
                // these has its own literal.
                case ResultCode.ApiCancelEcr:
                    return "Anulowane przez ECR";
                case ResultCode.ApiInvalidAnswer:
                    return "Nieprawidłowa odpowiedź (API)";
                case ResultCode.ApiDisabledFeature:
                    return "Funkcja nieaktywna w API";
                case ResultCode.ApiFunctionDisallowed:
                    return "Funkcja niedozwolona w API";
                case ResultCode.ApiPersistencyProblem:
                    return "Problem trwałości API";
                case ResultCode.ApiConnectFailServer:
                    return "Błąd połączenia  z serwerem";
                case ResultCode.ApiConnectFailTerminal:
                    return "Błąd połączenia z terminalem (API)";
                case ResultCode.ApiConnectionLostServer:
                    return "Utracone połączenie z serwerem";
                case ResultCode.ApiConnectionLostTerminal:
                    return "Utracone połączenie z terminalem (API)";
                // These two codes name a physical link, the wired network or the RS232 serial
                // line, rather than a peer. The connect and timeout codes around them name the
                // side that failed instead.
                case ResultCode.EthernetDisconnected:
                    return "Sieć przewodowa odłączona";
                case ResultCode.Rs232Disconnected:
                    return "Linia szeregowa (RS232) odłączona";
                case ResultCode.ApiTimeoutServer:
                    return "Limit czasu serwera";
                case ResultCode.ApiTimeoutTerminal:
                    return "Limit czasu terminala (API)";
                // Server-prefixed codes mirror the Api ones for the terminal: connect failure,
                // lost connection and timeout each get a text marked as seen by the server. The
                // same fault reported from either side therefore stays distinguishable on screen.
                case ResultCode.ServerInvalidAnswer:
                    return "Nieprawidłowa odpowiedź serwera";
                case ResultCode.ServerInvalidRequest:
                    return "Nieprawidłowe żądanie serwera";
                case ResultCode.ServerDisabledFeature:
                    return "Funkcja nieaktywna na serwerze";
                case ResultCode.ServerPersistencyProblem:
                    return "Problem trwałości serwera";
                case ResultCode.ServerConnectFailTerminal:
                    return "Błąd połączenia z terminal. (serwer)";
                case ResultCode.ServerConnectionLostTerminal:
                    return "Utracone połączenie z terminal. (serwer)";
                case ResultCode.ServerTimeoutTerminal:
                    return "Limit czasu terminala (serwer)";
                // Each unavailable device gets its own text: the chip, stripe and contactless
                // readers, the display, the PIN pad and the serial line. The serial line has two
                // separate codes, one for unavailable and one for not configured.
                case ResultCode.CcrUnavailable:
                    return "Czytnik kart chipowych niedost.";
                case ResultCode.McrUnavailable:
                    return "Czytnik pasków magnet. niedost.";
                case ResultCode.NfcUnavailable:
                    return "Czytnik bezdotykowy niedostępny";
                case ResultCode.DisplayUnavailable:
                    return "Ekran niedostępny";
                case ResultCode.PinPadUnavailable:
                    return "PinPad niedostępny";
                case ResultCode.Rs232Unavailable:
                    return "Linia szeregowa (RS232)niedostępna";
                case ResultCode.Rs232NotConfigured:
                    return "Linia szeregowa (RS232)nieskonfig.";
                // Software codes cover three distinct failures, installation, version
                // compatibility and authentication, and each maps to its own literal.
                case ResultCode.SwInstallationFailed:
                    return "Błąd instal. oprogr.";
                case ResultCode.SwVersionNotSuitable:
                    return "Wersja oprogram. niekompatybilna";
                case ResultCode.SwAuthenticationFailed:
                    return "Błąd uwierzytel. oprogramowania";
                // Reader faults and card faults are separate cases for each interface (CCR, MCR,
                // NFC). The text therefore tells the operator both the interface and whether the
                // reader or the card itself failed.
                case ResultCode.CardReaderErrorCcr:
                    return "Błąd czytnika kart CCR";
                case ResultCode.CardReaderErrorMcr:
                    return "Błąd czytnika kart MCR";
                case ResultCode.CardReaderErrorNfc:
                    return "Błąd czytnika kart NFC";
                case ResultCode.CardErrorCcr:
                    return "Błąd karty CCR";
                case ResultCode.CardErrorMcr:
                    return "Błąd karty MCR";
                case ResultCode.CardErrorNfc:
                    return "Błąd karty NFC";
                // Read error, read timeout and insertion timeout are separate codes, so a failed
                // read and a card that never arrived give different texts.
                case ResultCode.CardReadError:
                    return "Błąd odczytu karty";
                case ResultCode.CardReadTimeout:
                    return "Limit czasu odczytu karty";
                case ResultCode.CardInsertionTimeout:
                    return "Limit czasu włożenia karty";
                case ResultCode.CardReaderKeysLost:
                    return "Utracone klucze CardReader";
                case ResultCode.CardReaderSecurityError:
                    return "Błąd zabezpieczenia CardReader";
                case ResultCode.CardTimeout:
                    return "Limit czasu karty";
                case ResultCode.CardNotReadable:
                    return "Karta nieczytelna";
                case ResultCode.CardInvalidData:
                    return "Nieprawidłowe dane karty";
                case ResultCode.CardFunctionNotFound:
                    return "Funkcji nie znalez. na tej karcie";
                case ResultCode.CardFunctionNotAllowed:
                    return "Funkcja niedozwolona na tej karcie";
                case ResultCode.CardUnexpectedlyPresentInReader:
                    return "Karta w czytniku";
                // The PIN pad's security error, tampering and lost keys each map to a separate
                // text, matching the split used for the card reader's keys and security error
                // above.
                case ResultCode.PinPadSecurityError:
                    return "Błąd zabezpieczenia PinPad";
                case ResultCode.PinPadTampered:
                    return "PinPad uszkodzony";
                case ResultCode.PinPadKeysLost:
                    return "Utracone klucze PinPad";
                case ResultCode.SerialNumberMismatch:
                    return "Serial# already in use. Terminal is out of order Please call hotline";
                // These codes cover the cardholder's side of a transaction: an explicit stop, a
                // timeout waiting for the cardholder, and removal of the card.
                case ResultCode.CardholderStop:
                    return "Zatrzymanie posiadacza karty";
                case ResultCode.CardholderTimeout:
                    return "Limit czasu posiadacza karty";
                case ResultCode.CardRemoved:
                    return "Karta usunięta";
                // Tim-prefixed codes cover the ECR timeout, the payment-host connection, the
                // serial answer timeout and communication, configuration and initialisation
                // failures.
                case ResultCode.TimTimeoutEcr:
                    return "Limit czasu ECR";
                case ResultCode.TimConnectFailPaymentHost:
                    return "Błąd połączenia z hostem płatności";
                case ResultCode.TimConnectionLostPaymentHost:
                    return "Utracone połączenie z hostem płatności";
                case ResultCode.TimTimeoutAnswerRs232:
                    return "Limit czasu linii szereg.(RS232)";
                case ResultCode.TimCommunicationFailure:
                    return "Błąd komunikacji";
                case ResultCode.TimConfigFailure:
                    return "Błąd komunikacji";
                case ResultCode.TimInitFailure:
                    return "Błąd inicjalizacji";
                case ResultCode.ThirdPartyAppNotAvailable:
                    return "Third Party App not available";
                case ResultCode.HostTimeoutOutcomeUnknown:
                    return "Host Timeout - Outcome unknown - Use another channel to verify outcome";
                // Sixml-prefixed codes are protocol-level rejections of the request itself: a
                // general error, an invalid request, a wrong cashier or EcrId, an unknown
                // reference number, a wrong state or an unsupported request.
                case ResultCode.SixmlGeneralError:
                    return "Błąd ogólny (SIXml)";
                case ResultCode.SixmlInvalidRequest:
                    return "Nieprawidłowe żadanie (SIXml)";
                case ResultCode.SixmlWrongCashier:
                    return "Nieprawidłowy kasjer (SIXml)";
                case ResultCode.SixmlWrongEcrId:
                    return "Nieprawidłowy EcrID (SIXml)";
                case ResultCode.SixmlUnknownReferenceNumber:
                    return "Nieznany numer referencji (SIXml)";
                case ResultCode.SixmlWrongState:
                    return "Nieprawidłowy stan (SIXml)";
                case ResultCode.BusyOtherController:
                    return " kita kasa*";
                case ResultCode.BusyMaintenance:
                    return " techninė priežiūra*";
                case ResultCode.RequestPending:
                    return "Zapytanie w toku";
                case ResultCode.SixmlUnsupportedRequest:
                    return "Nieobsługiwane żądanie(SIXml)";
                case ResultCode.TerminalWakeupFailure:
                    return "TerminalWakeupFailure";
                case ResultCode.UnsupportedReferenceAge:
                    return "Reference age not supported";
                // Trx-prefixed codes cover transaction-level outcomes such as no common
                // application or CVM, a limit exceeded, a referral or an invalid authorisation
                // response.
                case ResultCode.TrxNoCommonApplications:
                    return "Brak wspólnych zastosowań";
                case ResultCode.TrxLimitExceeded:
                    return "Przekroczenie limitu transakcji";
                case ResultCode.TrxNoCommonCvm:
                    return "Brak wspólnych metod weryfikacji posiadacza karty";
                case ResultCode.DeclinedCvmFailed:
                    return "Transakcja odrzucona: błąd weryfikacji posiadacza karty";
                case ResultCode.TrxReferral:
                    return "Transakcja odrzucona: odesłanie";
                case ResultCode.TrxInvalidAuthResponse:
                    return "Transakcja odrzucona: nieprawidłowa odpowiedź uwierz.";
                // Declined codes each return a text that first states the transaction was declined
                // and then names the reason. This lets the operator tell the many decline reasons
                // apart.
                case ResultCode.DeclinedGeneric:
                    return "Transakcja odrzucona: ogólny";
                case ResultCode.DeclinedSaldoTooLow:
                    return "Transakcja odrzucona: saldo zbyt niskie";
                case ResultCode.DeclinedWrongPin:
                    return "Transakcja odrzucona: nieprawidłowy PIN";
                case ResultCode.DeclinedCardBlocked:
                    return "Transakcja odrzucona: karta zablokowana";
                case ResultCode.DeclinedSecurityIssue:
                    return "Transakcja odrzucona: problem dotyczący bezpieczeństwa";
                case ResultCode.DeclinedUsageControl:
                    return "Transakcja odrzucona: kontrola użycia";
                case ResultCode.DeclinedDoubleTransaction:
                    return "Transakcja odrzucona: podwójna transakcja";
                case ResultCode.DeclinedGenericFirstAc:
                    return " pirmas AC*";
                case ResultCode.DeclinedGenericSecondAc:
                    return " antras AC*";
                // Commit timeout and impossible rollback are listed apart from the declines, with
                // short texts of their own.
                case ResultCode.TrxCommitTimeout:
                    return "Limit czasu zobowiązania";
                case ResultCode.TrxRollbackImpossible:
                    return "Cofnięcie niemożliwe";
                case ResultCode.CashbackAmountTooLow:
                    return "Zbyt niska kwota cashback";
                case ResultCode.CashbackAmountTooHigh:
                    return "Zbyt wysoka kwota cashback";
                case ResultCode.BasketDeclined:
                    return "Koszyk odrzucony";
                case ResultCode.NoTrxInGroupExceeded:
                    return "Zbyt dużo transakcji w grupie";
                case ResultCode.UnsupportedCharactersInMessage:
                    return "Błędny komunikat (Nieprawidł. znaki)";
                case ResultCode.LoyaltyCheckInPending:
                    return "Kontrola przynależ. do progr. lojalności w toku";
                case ResultCode.DeclinedCardError:
                    return "Transak. odrzucona: Błąd karty";
                case ResultCode.DeclinedCardExpired:
                    return "Transak. odrzucona: Karta straciła ważność";
                case ResultCode.DeclinedTrxInvalid:
                    return "Transak. odrzucona: Nieprawidłowa transakcja";
                case ResultCode.DeclinedTryLater:
                    return "Transak. odrzucona: Spróbuj później";
                case ResultCode.DeclinedTryAnotherInterface:
                    return "Transak. odrzucona: Użyj innego interfejsu";
                case ResultCode.DeclinedInvalidMerchant:
                    return "Transak. odrzucona: Nieprawidłowy sprzedawca";
                case ResultCode.DeclinedRestrictionDeclined:
                    return "Transak. odrzucona: Ograniczenie przetwarzania";
                case ResultCode.DeclinedWrongCurrency:
                    return "Transak. odrzucona: Nieprawidłowa waluta";
                case ResultCode.DeclinedAutoreversalPending:
                    return "Transak. odrzucona: Automatyczne storno w toku";
                case ResultCode.DeclinedWrongCardNumber:
                    return "Transak. odrzucona: Nieprawidłowy numer karty";
                case ResultCode.DeclinedWrongCardExpiryDate:
                    return "Transak. odrzucona: Nieprawidłowa data ważności karty";
                case ResultCode.DeclinedRetryTemporaryUnavailable:
                    return "Transak. odrzucona: Tymczas. niedostępne Spróbuj później.";
                case ResultCode.DeclinedServiceNotAllowed:
                    return "Transak. odrzucona: Usługa niedozwolona";
                case ResultCode.DeclinedCardholderInformationIssue:
                    return "Transak. odrzucona: Problem z informacją o posiadaczu karty";
                case ResultCode.DeclinedReferralWrongAuthCode:
                    return "Polecenie transakcji odrzucone: Nieprawidłowy kod uwierzytelnienia";
                case ResultCode.DeclinedReferralWrongAmount:
                    return "Polecenie transakcji odrzucone: Nieprawidłowa kwota";
                case ResultCode.DeclinedReferralOtherReason:
                    return "Polecenie transakcji odrzucone: Inny powód";
                // The capture-card cases share one decline text prefix and differ only in the part
                // after the colon.
                case ResultCode.DeclinedCaptureCardGeneric:
                    return "Transak. odrzucona. Karta zatrzymana:  Ogólny";
                case ResultCode.DeclinedCaptureCardInfoToClient:
                    return "Transak. odrzucona. Karta zatrzymana: Infor. do klienta";
                case ResultCode.DeclinedCaptureCardOrderToClient:
                    return "Transak. odrzucona. Karta zatrzymana: Wezwanie klienta do  kontaktu z bankiem";
                case ResultCode.DeclinedCaptureCardTimeoutRemovingCard:
                    return "Transak. odrzucona. Karta zatrzymana: Limit czasu wyjęcia karty";
                case ResultCode.DeclinedNotSupported:
                    return "Transak. odrzucona: Nieobsługiwana";
                // These codes cover a value out of range, the voucher type and reversal cases, and
                // a transaction type mismatch.
                case ResultCode.ValueOutOfRangeInThisContext:
                    return "Wartość poza zakresem";
                case ResultCode.VoucherTypeNotAvailable:
                    return "Typ vouchera niedostępny";
                case ResultCode.TransactionMismatch:
                    return "Niezgodność typu transakcji";
                case ResultCode.VoucherCannotBeReversed:
                    return "Voucher nie może zostać anulowany";
                case ResultCode.DeclinedAmountInvalid:
                    return "Transak. odrzucona: Nieprawidłowa kwota";
                // Each Moc-prefixed code rejects one item of extra data, such as mileage, car
                // number, driver code, fleet id, cost centre or licence plate. Its text names that
                // item, so the operator knows which entry to correct.
                case ResultCode.MocProductsNotAllowed:
                    return "Produkty niedozwolone";
                case ResultCode.MocIncorrectMileage:
                    return "Nieprawidłowy przebieg";
                case ResultCode.MocIncorrectCarNumber:
                    return "Nieprawidłowy numer auta";
                case ResultCode.MocIncorrectDriverCode:
                    return "Nieprawidłowy kod kierowcy";
                case ResultCode.MocIncorrectFleetId:
                    return "Nieprawidłowy identyfikator floty";
                case ResultCode.MocIncorrectAdditionalInfo:
                    return "Nieprawidłowa infor. dodatkowa";
                case ResultCode.MocIncorrectEmployeeNumber:
                    return "Nieprawidłowy numer pracownika";
                case ResultCode.MocIncorrectCostCentre:
                    return "Nieprawidłowe centrum kosztów";
                case ResultCode.MocIncorrectProjectNumber:
                    return "Nieprawidłowy numer projektu";
                case ResultCode.MocIncorrectLicensePlate:
                    return "Nieprawidłowa tablica rejestrac.";
                case ResultCode.MocIncorrectReference:
                    return "Nieprawidłowa referencja";
                // The final group covers a blacklisted card, an unsupported product, account
                // selection limits and an action not allowed for the transaction.
                case ResultCode.CardBlacklisted:
                    return "Kart.na czarn.liście";
                case ResultCode.ProductNotSupported:
                    return "Transaction declined: Product not supported";
                case ResultCode.NoAccountSelectableWithGivenRestrictions:
                    return "No card account selectable with given account restrictions";
                case ResultCode.TransactionTypeNotAllowedForSelectedAccount:
                    return "Transaction type not allowed for selected account";
                case ResultCode.ActionNotAllowedOnTheTransaction:
                    return "Action not allowed for this transaction";
            }

            // Reached only when no case matched. For example, an enum value whose integer is 12345
            // and which no case names returns the text "12345".
            return ((int)code).ToString();
        }
    }
}
