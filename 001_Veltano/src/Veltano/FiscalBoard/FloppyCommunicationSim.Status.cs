using System;
using System.Collections.Generic;
using Veltano.Floppy.DataModel;
using static Veltano.DataTypes.Enums;

namespace Veltano.FiscalBoard
{
    /// <summary>
    /// Simulator cases for the settings read back (TSM, APN, register mode), the service commands
    /// without a case elsewhere, and the hardware and test commands. The simulated hardware has no
    /// faults; the mesh and tamper switches report what the saved state holds.
    /// </summary>
    partial class FloppyCommunicationSim
    {
        private bool bIsDetected(string prm_strFieldName)
        {
            return strGetFiledValue(prm_strFieldName) == "TRUE";
        }

        /// <summary>Answers what SERVICE_TSM_CONFIGURATION stored.</summary>
        private bool bGetTsmConnection(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_GET_TSM_CONNECTION.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP.ToString(), string.Format("{0:000000000000}", prop_lFirstIp));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP_GMP_PORT.ToString(), string.Format("{0}", prop_lFirstIpGMPPort));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP_EDIP_PORT.ToString(), string.Format("{0}", prop_lFirstIpEDIPPort));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP_UPLOAD_PORT.ToString(), string.Format("{0}", prop_lFirstIpUploadingPort));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_IP_NTP_PORT.ToString(), string.Format("{0}", prop_lFirstIpNTPPort));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP.ToString(), string.Format("{0:000000000000}", prop_lSecondIp));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP_GMP_PORT.ToString(), string.Format("{0}", prop_lSecondIpGMPPort));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP_EDIP_PORT.ToString(), string.Format("{0}", prop_lSecondIpEDIPPort));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP_UPLOAD_PORT.ToString(), string.Format("{0}", prop_lSecondIpUploadingPort));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_IP_NTP_PORT.ToString(), string.Format("{0}", prop_lSecondIpNTPPort));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_GMP_TEL_NO.ToString(), string.Format("{0}", prop_lFirstGMpTelNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_GMP_TEL_NO.ToString(), string.Format("{0}", prop_lSecondGMpTelNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_EDIP_TEL_NO.ToString(), string.Format("{0}", prop_lFirstEDIPTelNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_EDIP_TEL_NO.ToString(), string.Format("{0}", prop_lSecondEDIPTelNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.FIRST_UPLOAD_TEL_NO.ToString(), string.Format("{0}", prop_lFirstUploadingTelNo));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.SECOND_UPLOAD_TEL_NO.ToString(), string.Format("{0}", prop_lSecondUploadingTelNo));
            // SERVICE_TSM_CONFIGURATION stores "Tone" as 1 and anything else as 0.
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.TONE_OR_PULSE.ToString(), prop_iToneOrPulse == 1 ? "Tone" : "Pulse");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.EXTERNAL_LINE_OUT.ToString(), string.Format("{0}", prop_lInternalPhoneNumber));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_TSM_CONNECTION.TCP_READ_TIMEOUT.ToString(), string.Format("{0}", prop_lTCPReadTimeout));
            return true;
        }

        /// <summary>Answers what SERVICE_SET_APN stored, as text in hex the way the board sends it.</summary>
        private bool bGetApn(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_APN.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_GET_APN.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_APN.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_APN.APN_NAME.ToString(), strTextToHex(prop_strApnName));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_APN.USERNAME.ToString(), strTextToHex(prop_strUserName));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_APN.PASSWORD.ToString(), strTextToHex(prop_strPassword));
            return true;
        }

        /// <summary>
        /// The register mode (ENUM_ECR_MODE) that SERVICE_TRAINING_MODE / SERVICE_FISCAL_MODE last
        /// set; factory mode before either.
        /// </summary>
        private bool bGetEcrMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_ECR_MODE.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_GET_ECR_MODE.ECR_MODE.ToString(), string.Format("{0}", lParseField(strGetFiledValue("EcrMode"))));
            return true;
        }

        /// <summary>
        /// Counts the saved event log entry (the one SERVICE_EVENT_LOG_LIST answers) by its
        /// priority: 1 info, 2 warning, 3 high, 4 urgent.
        /// </summary>
        private bool bGetSummaryEventLogList(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            int iEventCount = String.IsNullOrEmpty(prop_strEventId) ? 0 : 1;
            long lPriority = iEventCount == 0 ? 0 : lParseField(prop_strEventPriority);

            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_COUNT.ToString(), string.Format("{0}", iEventCount));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_INFO_COUNT.ToString(), lPriority == 1 ? "1" : "0");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_WARNING_COUNT.ToString(), lPriority == 2 ? "1" : "0");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_HIGH_COUNT.ToString(), lPriority == 3 ? "1" : "0");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_SUMMARY_EVENT_LOG_LIST.EVENT_URGENT_COUNT.ToString(), lPriority == 4 ? "1" : "0");
            return true;
        }

        private bool bCashRegisterActive(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            vSetFiledValue("CashRegisterActive", "TRUE");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CASH_REGISTER_ACTIVE.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_SERVICE_CASH_REGISTER_ACTIVE.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_CASH_REGISTER_ACTIVE.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        private bool bAuthorizedAccess(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            vSetFiledValue("AuthorizedAccess", "TRUE");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_AUTHORIZED_ACCESS.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_SERVICE_AUTHORIZED_ACCESS.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_SERVICE_AUTHORIZED_ACCESS.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>
        /// Module states ("01" = working). The memories, network and card readers of the simulated
        /// board always work; mesh and tamper follow the saved switches; the versions are the saved
        /// ones (in hex, as the board sends text).
        /// </summary>
        private bool bGetHardwareTest(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_CONTROL_HARDWARE_TEST.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.RESPONSE_CODE.ToString(), "0000");
            foreach (FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST eModule in new[] {
                FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.FLASH_STATUS, FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.DDR_RAM_STATUS,
                FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.SRAM_STATUS, FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.ETHERNET_STATUS,
                FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.SMARTCARD_STATUS, FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.SDCARD_STATUS,
                FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.BACKUP_BATTERY_STATUS })
                prm_xDictionaryResponseFields.Add(eModule.ToString(), "01");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.PRINTER_STATUS.ToString(), "00");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.MESH_STATUS.ToString(), bIsDetected("MeshDetected") ? "00" : "01");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.TAMPER_STATUS.ToString(), bIsDetected("TamperDetected") ? "00" : "01");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.EJ_VERSION.ToString(), strTextToHex(prop_strEJVersion));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_HARDWARE_TEST.FM_VERSION.ToString(), strTextToHex(prop_strFiscalMemoryVersion));
            return true;
        }

        private bool bPrinterTest(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_PRINTER_TEST.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_CONTROL_PRINTER_TEST.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_PRINTER_TEST.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>The board codes the two switches differently: mesh "00" and tamper "01" mean nothing detected.</summary>
        private bool bTamperSwitch(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_TAMPER_SWITCH.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_CONTROL_TAMPER_SWITCH.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_TAMPER_SWITCH.RESPONSE_CODE.ToString(), "0000");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_TAMPER_SWITCH.MESH_DETECTED.ToString(), bIsDetected("MeshDetected") ? "01" : "00");
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_CONTROL_TAMPER_SWITCH.TAMPER_DETECTED.ToString(), bIsDetected("TamperDetected") ? "00" : "01");
            return true;
        }

        /// <summary>MESSAGE_ID "00" corrupts and "01" deletes the daily memory; deleting clears the daily totals.</summary>
        private bool bTestMessage(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            string strMessageId = strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_TEST_MESSAGE.MESSAGE_ID);
            vSetFiledValue("TestMessageId", strMessageId);
            if (strMessageId == "01")
            {
                prop_lDailyTotalAmount = 0;
                prop_lDailyTotalVat = 0;
            }
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_TEST_MESSAGE.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_TEST_MESSAGE.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_TEST_MESSAGE.RESPONSE_CODE.ToString(), "0000");
            return true;
        }

        /// <summary>Leaves whatever screen mode was entered.</summary>
        private bool bSwitchNoMode(Dictionary<string, string> prm_xDictionaryRequestFields, out Dictionary<string, string> prm_xDictionaryResponseFields)
        {
            prm_xDictionaryResponseFields = new Dictionary<string, string>();
            prop_enumLastScreen = ENUM_SCREEN.NONE;
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_ADMINISTRATION_SWITCH_NO_MODE.PROCESS_NUMBER.ToString(), strRequestField(prm_xDictionaryRequestFields, FLOPPY_REQUEST_FIELDS_ADMINISTRATION_SWITCH_NO_MODE.PROCESS_NUMBER));
            prm_xDictionaryResponseFields.Add(FLOPPY_RESPONSE_FIELDS_ADMINISTRATION_SWITCH_NO_MODE.RESPONSE_CODE.ToString(), "0000");
            return true;
        }
    }
}
