using System;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace CSharpDemo
{
	public partial class CSharpDemo : System.Windows.Forms.Form
	{
	private System.ComponentModel.IContainer components = null;
    public CSharpDemo()
    {
        //
        // Windows 窗体设计器支持所必需的
        //
        InitializeComponent();
    }

    //
    // Converts a string composed of hex data to ByteArray 
    //
    // string hexValues:hex value /'space' strings which will be converted to Array
    //
    private byte[] StrToByteArray(string hexValues)
    {
        string[] hexValuesSplit = hexValues.Split(' ');
        byte[] sndbuf = new byte[hexValuesSplit.Length];
        for (int i = 0; i < sndbuf.Length; i++)
        {
            sndbuf[i] = Convert.ToByte(hexValuesSplit[i], 16);    
        }
        return sndbuf;
    }

    private byte[] StrToByteArray(string[] hexValues,int nLen)
    {
        byte[] sndbuf = new byte[nLen];
        // The caller must supply at least nLen entries; any extra entries are ignored.
        for(int i = 0; i < sndbuf.Length; i++ )
        {
            sndbuf[i] = Convert.ToByte(hexValues[i],16);
        }

        return sndbuf;
    }

    //
    // Converts a part or the whole ByteArray to a formatted string which contains hex data and 'space',orders by the ByteArray
    //
    // byte[] byteArray   :the ByteArray which will be converted to string
    // bool bNeedFormat   :if need the return string line break at 16 hex number
    // int nStart         :start position of Array which will be converted
    // int nEnd           :end position of Array which will be converted
    //
    private string ByteArrayToStr(byte[] byteArray,bool bNeedFormat,int nStart,int nEnd)
    {
        string strRet = "";
        int nPos = 0;

        if(bNeedFormat)
        {
            strRet = "\r\nHEX RESULT:";
        }

        nPos += nStart;

        // An end of 0 means the end of the array, and a larger end is clamped. Ranges past the
        // buffer therefore print short or empty instead of throwing. The end is exclusive, and a
        // start at or past it gives an empty string.
        if(nEnd==0)
        {
            nEnd = byteArray.GetLength(0);
        }
        else
        {
            if(nEnd > byteArray.GetLength(0))
            {
                nEnd = byteArray.GetLength(0);
            }
        }

        while (nPos < nEnd )
        {
            string strTemp = "";
            if(bNeedFormat)
            {
                if((nPos )%16 != 0)
                {
                    strTemp = string.Format(" {0:X2}", byteArray[nPos]);
                }
                else
                {
                    // Every 16th position starts a new line tagged with its row number. For
                    // example, position 32 begins "\r\n  02..." followed by its byte.
                    strTemp = string.Format("\r\n  {0:X2}...{1:X2}", nPos/16, byteArray[nPos]);
                }
            }
            else
            {
                strTemp = string.Format(" {0:X2}", byteArray[nPos]);
            }
            strRet += strTemp;
            nPos++;
        }
        return strRet;
    }

    //
    // Display the Function name,result code and error code which execute the Operation runly 
    //
    // string strText   :The Function name which execute the Operation
    // int nRet         :Result code that the Function return while call the Operation
    // string strErrcode:The error code that buffer byteArray saved 
    //
    // NOTE: Error code will be displayed only if execute the Operation fail 
    //
    private void WriteLog(string strText,int nRet,string strErrcode)
    {
        //显示不成功时显示错误信息，如果连接读写器成功或失败则输出相应信息
        if(nRet != 0)
        {
            textRespons.Text = textRespons.Text + DateTime.Now.ToLocalTime().ToString() + " " + strText + "\r\n" + strErrcode + "\r\n";
        }
        else
        {
            // Each entry is appended to the whole existing text. Error details get their own line
            // only when nRet is nonzero.
            textRespons.Text = textRespons.Text + DateTime.Now.ToLocalTime().ToString() + " " + strText + " \r\n";
        }

        //
        // 当内容足够多时自动滚动内容窗口同时编辑点定位到内存显示窗口的最后
        //
        textRespons.Select(textRespons.TextLength, 0);
        textRespons.ScrollToCaret();
    }

    //
    // Format the error Code  
    //
    // byte[] byteArray ,Get the error code byte
    //
    private string FormatErrorCode(byte[] byteArray)
    {
        string strErrCode ="";
        // Only the first byte is decoded, so each caller passes the buffer whose first byte holds
        // the status.
        switch (byteArray[0])
        {
            case 0x80:
                strErrCode = "Success";
                break;
            case 0x81:
                strErrCode = "Parameter Error";
                break;
            case 0x82:
                strErrCode = "communication TimeOut";
                break;
            case 0x83:
                strErrCode = "Couldn't Find Card ";
                break;
            default:
                strErrCode = "Commond Error";
                break;
        }
        return strErrCode;
    }

    private string[] strCutLength(string str,int iLength)
    {
        string[] text = null;
                

        // Null or empty input returns null, as does any character the pattern rejects. Callers
        // treat null as invalid input.
        if (!string.IsNullOrEmpty(str))
        {
        int sl = 0;
        string substr =null;
        ArrayList al=new ArrayList();
        // The index of the last character before any trailing spaces, where the last group ends.
        int lastIndex = str.TrimEnd(' ').Length - 1;
           
            // Spaces are skipped, so "AABB" and "AA BB" both give {"AA","BB"}. A shorter final
            // group is still kept, also before trailing spaces: "AAB" and "AAB " give {"AA","B"}.
            for (int i = 0; i < str.Length; i++)
            {
                if(str[i]==' ')
                { 
                continue ;
                }
                sl++;
                substr += str.Substring(i, 1);
                // The pattern admits only upper-case letters, which is why both callers call
                // ToUpper first.
                Regex hexReg = new Regex("^(([A-F])|(\\d))*$");
                if (!hexReg.IsMatch(substr))
                {
                    return text;
                }
                if (sl == iLength || ((i == lastIndex) && !string.IsNullOrEmpty(substr)))
                {
                    al.Add(substr);
                    sl = 0;
                    substr = null;
                }
            }

            if (al.Count > 0)
            {
                text =new  string[al.Count];
                al.CopyTo(text);
            }
        
        }
        return text;
    }

    private void CSharpDemo_Load(object sender, System.EventArgs e)
    {
        //  Set the default value of the Combox 
        cbReadFlag.SelectedIndex = 1;
        // Index 1 is TI (flag 0x02). With no selection the index would be -1, and the read and
        // write handlers would still fall through to 0x02.
        cbWriteFlag.SelectedIndex = 1;            
    }

    ///
    // Double click the Logwindow and clear the window
    ///
    private void textRespons_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        textRespons.Text = "";
    }

    #region System Command

    ///
    // Over write mifare UID of reader module,will valid when next power on
    ///
    private void btnSetSerNum_Click(object sender, System.EventArgs e)
    {
        byte[] pcErrCode = new byte[1];
        string strErrcode = "";
        string strData = "";

        // Groups past the eighth are accepted but ignored; only the first 8 are sent.
        string[] hexArray = strCutLength(textSetSerNum.Text.ToUpper(),2); 
        if(hexArray == null)
        {
            MessageBox.Show("Input is not a valid integer value");
            return;
        }
        if(hexArray.GetLength(0) < 8)
        {
            MessageBox.Show("Input is not 8 byte");
            return;
        }
        byte[] sndbuf = StrToByteArray(hexArray,8);
   
        int nRet = MiReader.SetSerNum(sndbuf, pcErrCode);
        if (nRet != 0)
        {
            strErrcode = FormatErrorCode(pcErrCode);
            WriteLog("Set Serial Number Error", nRet, strErrcode);
        }
        else
        {
            for(int i=0; i<8; i++)
            {
                // Only the last group can be a single character, and it is padded to two digits
                // for the log.
                if(hexArray[i].Length == 1)
                {
                    strData = strData + "0" + hexArray[i] + " ";
                }
                else
                {
                    strData = strData + hexArray[i] + " ";
                }
            }
            WriteLog("Set Serial Number" + strData, nRet, strErrcode);
        }
    }

    ///
    // Get mifare UID of reader module
    ///
    private void btnReadSerNum_Click(object sender, System.EventArgs e)
    {

        byte[] pcSerNum = new byte[9];
        string strErrcode = "";
        int nRet = MiReader.GetSerNum(pcSerNum);
        if (nRet != 0)
        {
            strErrcode = FormatErrorCode(pcSerNum);
            WriteLog("Get Serial Number Error", nRet, strErrcode);
        }
        else
        {
            // Byte 0 of the 9-byte buffer is skipped, so only bytes 1..8 are shown as the serial
            // number.
            WriteLog("Get Serial Number " + ByteArrayToStr(pcSerNum,false,1,0), nRet, "");
            textSerNum.Text = ByteArrayToStr(pcSerNum,false,1,0);
        }

    }

    ///
    // Get the Version of Reader
    ///
    private void btnGetVersionNum_Click(object sender, System.EventArgs e)
    {
        GetVersion(MiReader.GetVersionNum, "Get Version Number Error", "Get VersionNum", textReaderVers);
    }

    //
    // Shows the reader version that getVersion gives, in the log and in textVersion
    //
    private void GetVersion(Func<byte[], int> getVersion, string strError, string strText, TextBox textVersion)
    {
        byte[] pcVersionNum = new byte[11];
        string strErrcode = "";
        int nRet = getVersion(pcVersionNum);

        if (nRet != 0)
        {
            strErrcode = FormatErrorCode(pcVersionNum);
            WriteLog(strError, nRet, strErrcode);
        }
        else
        {
            WriteLog(strText + ByteArrayToStr(pcVersionNum,false,0,0), nRet, "");
            textVersion.Text = ByteArrayToStr(pcVersionNum,false,0,0);
        }
    }

    ///
    // Control the LED of the Reader
    ///
    private void btnSetLed_Click(object sender, System.EventArgs e)
    {
        ControlReader(MiReader.ControlLED, "Mistake Hints");
    }

    ///
    // Control the Buzzer of the reader
    ///
    private void btnSetBuzzer_Click(object sender, System.EventArgs e)
    {
        ControlReader(MiReader.ControlBuzzer, "Succeed Hints");
    }

    //
    // Runs a reader command that answers only with its result, and logs it as strText
    //
    private void ControlReader(Func<byte[], int> command, string strText)
    {
        byte[] pcErrCode = new byte[1];
        string strErrcode = "";
        int nRet = command(pcErrCode);
        if (nRet != 0)
        {
            strErrcode = FormatErrorCode(pcErrCode);
            WriteLog(strText + " Error", nRet, strErrcode);
        }
        else
        {
            WriteLog(strText, nRet, strErrcode);
        }
    }

    #endregion 

    #region ISO15693 Command
    ///
    // Operating the ISO15693 card, call the Inventory interface function
    ///
    private void btnInventory_Click(object sender, System.EventArgs e)
    {
        Inventory(MiReader.ISO15693_Inventory, "Inventory");
    }

    //
    // Logs the cards that the inventory command finds, under strName
    //
    private void Inventory(Func<byte[], byte[], int> inventory, string strName)
    {
            byte[] pcCardNum = new byte[1];
            byte[] pcCardSerial = new byte[256];
            string strErrcode = "";
            int nRet = inventory(pcCardNum, pcCardSerial);
            if (nRet != 0)
            {
                strErrcode = FormatErrorCode(pcCardNum);
                WriteLog(strName + " Error", nRet, strErrcode);
            }
            else
            {
                string strText="";
                string strCardNum = ByteArrayToStr(pcCardNum, false, 0, 0);
                strText = strText + strName + "\r\nCard Num is:" + strCardNum + "\r\n";
                strText = strText + "Card No:";
                int i;
                // The card count is the first byte of pcCardNum, so up to 255 passes are possible.
                for (i = 0; i < pcCardNum[0]; i++)
                {
                    // Each UID is 8 bytes and the first starts at offset 2, so card 0 is bytes
                    // 2..9 and card 1 is bytes 10..17 (end exclusive). In a 256-byte buffer only
                    // the first 31 cards print in full, because later ranges are clamped to the
                    // buffer end.
                    strText = strText + ByteArrayToStr(pcCardSerial, false, i * 8 + 2, ( i+1 )* 8 + 2) + "\r\n";
                }
                WriteLog(strText, nRet, strErrcode);
            }
    }

    private void btnGetReaderVerEx_Click(object sender, System.EventArgs e)
    {
        GetVersion(MiReader.GetReaderVerEx, "Get Reader VerEx Error", "Get ReaderVerEx", textVerEx);
    }

    private void btnInventoryEx_Click(object sender, System.EventArgs e)
    {
        Inventory(MiReader.ISO15693_InventoryEx, "InventoryEx");
    }

    private void btnOpenRF_Click(object sender, System.EventArgs e)
    {
        ControlReader(MiReader.OpenRF, "OpenRF");
    }

    private void btnCloseRF_Click(object sender, System.EventArgs e)
    {
        ControlReader(MiReader.CloseRF, "CloseRF");
    }

    ///
    // Operating the ISO15693 card, call the Read function
    ///
    private void btnRead_Click(object sender, System.EventArgs e)
    {

        byte[] pcCardNum = new byte[256];
        byte[]pcReadBuffer= new byte[256];
        string strErrcode = "";
        string strTemp = "";
        int iPhilipsFlg =0;


        if(cbReadFlag.SelectedIndex == 0)
        {
            strTemp = "42";
            // Choosing PHILIPS widens each block record by one byte and shifts its start one byte
            // later when the result is printed below.
            iPhilipsFlg = 1;
        }
        else
        {
            strTemp = "02";
        }
        // Area and count are parsed as decimal, not hex, so "10" means block ten. Non-numeric text
        // or values over 255 throw.
        int nRet = MiReader.ISO15693_Read(Convert.ToByte(strTemp, 16), Convert.ToByte(textReadArea.Text), Convert.ToByte(textReadNum.Text), pcCardNum, pcReadBuffer);
        if (nRet != 0)
        {
            strErrcode = FormatErrorCode(pcReadBuffer);
            WriteLog("Read Card Error", nRet, strErrcode);
        }
        else
        {
            string strText = "";
            // This must match the count sent above, because it sets how many block records are
            // printed from the 256-byte buffer.
            int iAreaLength = Convert.ToInt32(textReadNum.Text);
            strText = strText + "Read Card:\r\n" ;
            for (int i = 0; i < iAreaLength; i++)
            {
                // Each block record takes 4 + flag bytes, and the first one starts at flag + 1.
                // With TI (flag 0), block 0 is bytes 1..4 and block 1 is bytes 5..8. With PHILIPS
                // (flag 1), block 0 is bytes 2..6 and block 1 is bytes 7..11.
                strText = strText + ByteArrayToStr(pcReadBuffer, false, i * (4 + iPhilipsFlg) + iPhilipsFlg + 1, (i + 1) * (4 + iPhilipsFlg) + iPhilipsFlg + 1) + "\r\n";
            }
            WriteLog(strText, nRet, strErrcode);
        }
    }

    ///
    // Operating the ISO15693 card, call the Write function
    ///
    private void btnWrite_Click(object sender, System.EventArgs e)
    {
        byte[] pcCardNum = new byte[256];
        string strErrcode = "";
        string strTemp = "";

        string[] hexArray = strCutLength(textWriteData.Text.ToUpper(),2); 
        if(hexArray == null)
        {
            MessageBox.Show("Input is not a valid integer value");
            return;
        }
        // Only the first 4 groups are written; extra groups are ignored.
        if(hexArray.GetLength(0) < 4)
        {
            MessageBox.Show("Input is not 4 byte");
            return;
        }
        byte[] sndbuf = StrToByteArray(hexArray,4);
        
        // Index 0 is the PHILIPS entry and sends flag 0x42; any other index sends 0x02.
        if(cbWriteFlag.SelectedIndex == 0)
        {
            strTemp = "42";
        }
        else
        {
            strTemp = "02";
        }
        int nRet = MiReader.ISO15693_Write(Convert.ToByte(strTemp, 16), Convert.ToByte(textWriteArea.Text), Convert.ToByte(textWriteNum.Text), pcCardNum, sndbuf);
        if (nRet != 0)
        {
            strErrcode = FormatErrorCode(sndbuf);
            WriteLog("Write Card Error", nRet, strErrcode);
        }
        else
        {
            strTemp = "";
            for(int i=0; i<4; i++)
            {
                if(hexArray[i].Length == 1)
                {
                    strTemp = strTemp + "0" + hexArray[i] + " ";
                }
                else
                {
                    strTemp = strTemp + hexArray[i] + " ";
                }
            }
            WriteLog("Write Card" + strTemp , nRet, strErrcode);
        }
    }
    #endregion ISO15693 COMMOND
}
}
