/*
 * Declares the delegate signatures and enums shared by the SSDU parameter code, including the tick
 * callback that the modem driver raises.
 */
using System;
using System.Windows.Forms;

namespace SSDUUtil
{
    /// <summary>
    /// In the modem driver, tick is the number of seconds left before automatic hang-up, or -1 once
    /// the port has been closed.
    /// </summary>
    public delegate void DOneSecondEvent(int tick);
    
    /// <summary>
    /// Перечисление параметров, используемых в работе с SSDU
    /// </summary>
    public enum TypePrmSSDU
    {
        /// <summary>
        /// Numbering starts at 1 and each following member takes the next integer, so tpssGroupEp
        /// is 22.
        /// </summary>
        tpssTranzit = 1,
        tpssChangePassword,

        tpssRejControl,
        tpssConfigSSDU,
        tpssPortParam,

        tpssConfigNode,
        tpssStateNode,
        tpssDateTime,
        tpssTarif,

        
        tpssWeekDay,
        tpssSeason,
        tpssArhiv,

        tpssFullE,

        tpssMonthE,
        tpssGroupSumFullE,
        tpssGroupSumEMonth,

        tpssDayE,
        tpssGroupSumEDay,
        tpssSmtpCfg,
        tpssMailFlag,
        tpssHardTranzit,
        tpssGroupEp,       

    }
    public enum TypeSet
    {
        /// <summary>
        /// Runs from 0 to 11 in one-step increments.
        /// </summary>
        setType0 = 0,

        setType1,
        setType2,
        setType3,
        setType4,
        setType5,
        setType6,
        setType7,
        setType8,
        setType9,
        setType10,
        setType11,


    }
    /// <summary>
    /// Тип действия по работе с параметрами
    ///     actRead  - прочитать
    ///     actWrite - записать
    ///     actClear - очистить
    /// </summary>
    public enum TypeActSSDU
    {
        /// <summary>
        /// Numbered from 0 in order, so actReadTXT is 6.
        /// </summary>
        actRead,
        actWrite,
        actClear,
        actCalcLen,
        actF_SUM,
        actF_OR,
        actReadTXT,
    }
    public delegate void DSelectedIndexChange(object sender, EventArgs e);
    public delegate string DGetSnSSDU();

    public delegate void DSaveFileToBaze(string f_name,string section,DateTime dt);
    public delegate void DUpdateBaze();
}
