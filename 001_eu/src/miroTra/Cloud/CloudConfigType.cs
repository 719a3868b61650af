/*
 * Enumerates cloud configuration kinds; only OpenVPN, with value 0, is defined.
 */
namespace miroTra.Cloud
{
    public enum CloudConfigType
    {
        OpenVPN = 0
    }
}
