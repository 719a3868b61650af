/*
 * Parses an unsolicited terminal message: characters 1–2 give the numeric ID and the text runs
 * from index 3 to the end, so "X12ready" yields ID 12 and Text "ready".
 */
using POS.BaseClasses;

namespace POS.Ingenico
{
    public class ISelfAssynchronousMessage
    {
        public int ID { get; private set; }
        public string Text { get; private set; }

        public ISelfAssynchronousMessage(string response)
        {
            // A response of three characters or fewer leaves ID at 0 and Text null.
            if (response.Length <= 3) return;

            int id = 0;
            if (!int.TryParse(response.Substring(1, 2), out id)) throw new TerminalException(TerminalExceptionType.ResponseError, GetType().ToString() + ".ID");

            ID = id;
            Text = response.Substring(3);
        }
    }
}
