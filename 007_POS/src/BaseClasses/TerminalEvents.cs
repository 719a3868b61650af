/*
 * Event delegates for terminal read/write traffic and user messages, in the standard sender/args
 * shape.
 */
namespace POS.BaseClasses
{
    public delegate void TerminalReadWriteEventHandler(object sender, TerminalReadWriteEventArgs e);

    public delegate void TerminalUserMessageEventHandler(object sender, TerminalUserMessageEventArgs e);

}
