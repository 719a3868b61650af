/*
 * Seven-digit message identifiers, named with the prefixes ecr, pos or pinpad. This enum shares
 * its name with POS.EService.MessageID.
 */
namespace POS.FirstData.ECR_POS_4_33
{
        public enum MessageID
        {
            /// <summary>
            /// NONE is the enum default, so an uninitialised MessageID reads as NONE. Every other
            /// member has a distinct value.
            /// </summary>
            NONE = 0,
            ecr_hello = 2841011,
            pos_hello = 2840000,
            ecr_hello_extended = 2841111,
            pos_hello_extended = 2840100,
            ecr_cutoff_report_start = 2881211,
            pinpad_cutoff_report_finish = 2880200,
            pinpad_wait = 2830110,
            ecr_start = 2811011,
            ecr_start_extended = 2811111,
            ecr_display = 2821000,
            pinpad_display = 2820010,
            pinpad_stop_display = 2820110,
            pos_finish = 2810000,
            ecr_get_last_transaction = 2811211,
            pos_last_transaction = 2810200,
            ecr_error = 2831010,
            pos_error = 2830010,
            ecr_cutoff_start = 2881111,
            pinpad_cutoff_finish = 2880300,
        }
}
