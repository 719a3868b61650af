/*
 * Message identifiers whose members count up from zero in declaration order.
 */
namespace PdfSharp;
enum PSMsgID
{
  SampleMessage1, SampleMessage2,
  NameMustStartWithSlash,
  UserOrOwnerPasswordRequired,
  UnexpectedToken,
  UnknownEncryption,
}
