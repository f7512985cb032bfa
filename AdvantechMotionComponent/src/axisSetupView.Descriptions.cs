/*
 * Shows a help text for whichever axis-setting row the user moves into in a grid. A CellEnter
 * handler reads the setting name from the first column of the current row and picks the matching
 * case. It then writes one description into the lblDesp label, in English, zh-CN or zh-TW text
 * chosen from the thread's current UI culture. Nothing is kept between calls: each entry into a
 * cell fully replaces the label, and a name that has no case clears it. The handler only reads the
 * grid and writes the label, so it relies on the first-column text matching a case string exactly.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using Advantech.Motion;

namespace Advantech.MotionComponent
{
	public partial class axisSetupView : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Grid CellEnter handler that fills lblDesp with the description of the setting in the
		/// current row. It does two lookups: the row's first-column text picks the case, and the UI
		/// culture name picks the language branch inside that case. It ignores the row and column
		/// carried in e and reads dataGridView1.CurrentCell instead. It needs CurrentCell to be
		/// non-null and column 0 of that row to hold a value. The handler changes no grid data,
		/// only the label text, so calling it repeatedly for the same row gives the same text.
		/// </summary>
		private void dataGridView1_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)

        {

            // Read once per call, so every branch below compares against the same snapshot.
            // CultureInfo.ToString returns the culture name, for example "zh-CN"; the invariant
            // culture has an empty name, which the first branch of each case treats like en-GB.
            // The comparisons below use exact, case-sensitive string equality, so names such as
            // "en-US", "zh-HK", "zh-SG" or "zh-Hans" match none of the three and reach the final
            // else.
            string currentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();

            // The key is always column 0 of the current row, whatever column was entered, so
            // clicking the value cell of the PPU row still shows the PPU help. If CurrentCell is
            // null, or the first cell's Value is null, dereferencing it throws
            // NullReferenceException before any case runs. Case labels must match the grid text
            // exactly, including spaces and signs such as "+" and "-", and C# rejects duplicate
            // labels, so each name can appear only once.
            switch (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[0].Value.ToString())

            {

                // PhyID row: a one-line description. The case shows the shape every case repeats:
                // an en-GB-or-invariant branch, a zh-CN branch, a zh-TW branch and a final English
                // fallback for every other culture name.
                case "PhyID":

                    // The en-GB/invariant branch and the final else each hold their own copy of
                    // the English text. A wording change has to be made in both, or users on other
                    // non-Chinese cultures keep seeing the old text.
                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "The physical ID of source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "该轴的物理ID。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "該軸的物理ID。"; }

                    else

                    { lblDesp.Text = "The physical ID of source axis."; }
                    // C# does not allow falling through from one non-empty case into the next, so
                    // every case, down to default, ends in its own break.
                    break;

                // PPU row: unlike most rows, its text is built from three pieces so the label can
                // show a paragraph, a worked example and a rule on separate lines.
                case "PPU":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    {

                        // A plain assignment starts the text, and only the later lines append with
                        // +=. If this line also appended, the description of the previously
                        // entered row would stay at the front of the label.
                        lblDesp.Text = "The pulse per unit(PPU) of source axis.It is a virtual unit.You can set PPU according to actual motor.This can mask the different precision of different motors. For example:";

                        // Worked example carried by the text: X moves 1 mm per pulse and Y moves
                        // 0.5 mm per pulse. With X PPU 1 and Y PPU 2, one unit is 1 pulse × 1 mm =
                        // 1 mm on X and 2 pulses × 0.5 mm = 1 mm on Y. "\r\n" gives the line break
                        // the label shows.
                        lblDesp.Text += "\r\nX axis's motor: one pulse equals 1 millimeter; Y axis's motor: one pulse equals 0.5 millimeter. Then you can set X axis' PPU to be 1 and set Y axis' PPU to be 2. By doing that, we get the same physical unit for X axis and Y axis.";

                        // The text states that PPU must be an integer of at least 1. This handler
                        // only shows that rule and does not check the value typed into the grid.
                        lblDesp.Text += "\r\nPPU value can only be integer greater than or equals to 1.";

                    }

                    else if (currentUICulture == "zh-CN")

                    {

                        // The zh-CN branch repeats the assignment-then-append order, so its three
                        // parts also land on separate lines in the same sequence.
                        lblDesp.Text = "该轴的虚拟单位：PPU个脉冲/单位。可以根据实际的马达来设置PPU，以消除不同马达精度不同的问题。比如：";

                        lblDesp.Text += "\r\nX轴的马达：1个脉冲等于1mm；Y轴的马达：1个脉冲等于0.5mm。那么，你可以设置X轴的PPU为1，Y轴的PPU为2。这样就可以得到相同的X轴和Y轴的物理单位。";

                        lblDesp.Text += "\r\nPPU必须为大于或等于1的整数。";

                    }

                    else if (currentUICulture == "zh-TW")

                    {

                        // Same three-step build for zh-TW. Keep the "\r\n" separators in step with
                        // the other languages if the layout changes.
                        lblDesp.Text = "該軸的虛擬單位：PPU個脈衝/單位。可以根據實際的馬達來設置PPU，以消除不同馬達精度不同的問題。比如：";

                        lblDesp.Text += "\r\nX軸的馬達：1個脈衝等於1mm；Y軸的馬達：1個脈衝等於0.5mm。那麼，你可以設置X軸的PPU為1，Y軸的PPU為2。這樣就可以得到相同的X軸和Y軸的物理單位。";

                        lblDesp.Text += "\r\nPPU必須為大於或等於1的整數。";

                    }

                    else

                    {

                        // The fallback rebuilds the English text from its own literals; it does
                        // not reuse the en-GB branch.
                        lblDesp.Text = "The pulse per unit(PPU) of source axis.It is a virtual unit.You can set PPU according to actual motor.This can mask the different precision of different motors. For example:";

                        lblDesp.Text += "\r\nX axis's motor: one pulse equals 1 millimeter; Y axis's motor: one pulse equals 0.5 millimeter. Then you can set X axis' PPU to be 1 and set Y axis' PPU to be 2. By doing that, we get the same physical unit for X axis and Y axis.";

                        lblDesp.Text += "\r\nPPU value can only be integer greater than or equals to 1.";

                    }
                    break;

                // PPU Denominator row: the text explains that the effective value is PPU divided
                // by this denominator. For example, PPU 201 with denominator 2 gives 201 / 2 =
                // 100.5 pulses per mm. A denominator of 1 leaves PPU unchanged.
                case "PPU Denominator":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    {

                        // The first piece ends in ", " because the appended piece continues the
                        // same sentence. Only the "\r\n" inside the second piece starts a new
                        // line, before the example.
                        lblDesp.Text = "The denominator of pulse per unit(PPU) of source axis.If the pulse number of a uint is not an integer, you can set the PPU and PPUDenominator, ";

                        // This appended piece carries both the formula and the 201 / 2 = 100.5
                        // example. Splitting it further would change where the label wraps.
                        lblDesp.Text += "the actual value is PPU/PPUDenoninator.\r\ne.g, if the pulse number of 1mm is 100.5, you can set PPU as 201 and PPUDenominator as 2 to implement.";

                    }

                    else if (currentUICulture == "zh-CN")

                    {

                        // The zh-CN text is also built in two parts, with "\r\n" only before its
                        // example, matching the English layout.
                        lblDesp.Text = "该轴虚拟单位（PPU）的分母。若每移动单位内对应的pulse数为非整数值，可通过PPU分子/PPU分母获取，PPU分子通过PPU进行设定，PPU分母通过此属性进行设定。";

                        lblDesp.Text += "\r\n例如，每移动1mm需要100.5pulse，可通过属性PPU设定值为201，将属性PPUDenominator设定值为2来实现实际PPU为100.5的目标。";

                    }

                    else if (currentUICulture == "zh-TW")

                    {

                        // zh-TW copy, built the same way. Its example uses the same 201 and 2
                        // figures, giving the same 100.5.
                        lblDesp.Text = "該軸虛擬單位（PPU）的分母。若每移動單位內對應的pulse數為非整數值，可通過PPU分子/PPU分母獲取，PPU分子通過PPU進行設定，PPU分母通過此屬性進行設定。";

                        lblDesp.Text += "\r\n例如，每移動1mm需要100.5pulse，可通過屬性PPU設定值為201，將屬性PPUDenominator設定值為2來實現實際PPU為100.5的目標。";

                    }

                    else

                    {

                        // The fallback English is a separate literal pair with the same content as
                        // the en-GB branch.
                        lblDesp.Text = "The denominator of pulse per unit(PPU) of source axis.If the pulse number of a uint is not an integer, you can set the PPU and PPUDenominator, ";

                        lblDesp.Text += "the actual value is PPU/PPUDenoninator.\r\ne.g, if the pulse number of 1mm is 100.5, you can set PPU as 201 and PPUDenominator as 2 to implement.";

                    }
                    break;

                // Module Range row: the English text is a single short line, while both Chinese
                // texts add a parenthetical about the pulse count for one turn of a rotary axis.
                case "Module Range":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the module range for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的转矩（旋转轴转一周所需的Pulse数）。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的轉矩（旋轉軸轉一周所需的Pulse數）。"; }

                    else

                    { lblDesp.Text = "Sets the module range for this axis."; }
                    break;

                // Max Velocity row: per the Vel High text, this is the ceiling that Vel High must
                // stay below. For example, with the default Vel High of 8000, Max Velocity must
                // exceed 8000.
                case "Max Velocity":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Configures the max velocity for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "配置该轴的最大速度。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "配置該軸的最大速度。"; }

                    else

                    { lblDesp.Text = "Configures the max velocity for source axis."; }
                    break;

                // Max Acc row: the Acc text names it as the upper bound, so Acc ≤ Max Acc. The
                // default Acc of 10000 therefore needs a Max Acc of at least 10000.
                case "Max Acc":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Configures the max acceleration for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "配置该轴的最大加速度。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "配置該軸的最大加速度。"; }

                    else

                    { lblDesp.Text = "Configures the max acceleration for source axis."; }
                    break;

                // Max Dec row: both the Dec and Kill Dec texts refer to it as their upper bound.
                case "Max Dec":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Configures the max deceleration for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "配置该轴的最大减速度。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "配置該軸的最大減速度。"; }

                    else

                    { lblDesp.Text = "Configures the max deceleration for source axis."; }
                    break;

                // Max Jerk row: a one-line description in all four branches.
                case "Max Jerk":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Configures the max jerk for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "配置该轴的最大加加速度。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "配置該軸的最大加加速度。"; }

                    else

                    { lblDesp.Text = "Configures the max jerk for source axis."; }
                    break;

                // Vel Low row: the text sets Vel Low ≤ Vel High, unit PPU/S, default 2000. With
                // the default Vel High of 8000, 2000 ≤ 8000 holds; a Vel Low of 9000 against that
                // would not.
                case "Vel Low":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the low velocity (start velocity) for source axis (Unit: PPU/S). This property value must be smaller than or equal to Vel High.The default value is 2000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的初速度（单位:PPU/S）。该值必须小于或等于运行速度。默认值为2000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的初速度（單位:PPU/S）。該值必須小於或等於運行速度。預設值為2000。"; }

                    else

                    { lblDesp.Text = "Sets the low velocity (start velocity) for source axis (Unit: PPU/S). This property value must be smaller than or equal to Vel High.The default value is 2000."; }
                    break;

                // Vel High row: the text places it between Vel Low and Max Velocity, default 8000.
                // With defaults that reads 2000 < 8000 < Max Velocity.
                case "Vel High":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the high velocity (driving velocity) for source axis (Unit:PPU/S). This property value must be smaller than Max Velocity and greater than Vel Low.The default value is 8000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的运行速度（单位:PPU/S）。该值必须小于最大速度，大于初速度。默认值为8000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的運行速度（單位:PPU/S）。該值必須小於最大速度，大於初速度。預設值為8000。"; }

                    else

                    { lblDesp.Text = "Sets the high velocity (driving velocity) for source axis (Unit:PPU/S). This property value must be smaller than Max Velocity and greater than Vel Low.The default value is 8000."; }
                    break;

                // Acc row: unit PPU/S2, bounded by Max Acc, default 10000. For example, Acc 10000
                // with Max Acc 50000 fits the stated rule.
                case "Acc":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the acceleration for source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Acc.The default value is 10000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的加速度（单位:PPU/S2）。该值必须小于或等于最大加速度。默认值为10000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的加速度（單位:PPU/S2）。該值必須小於或等於最大加速度。預設值為10000。"; }

                    else

                    { lblDesp.Text = "Sets the acceleration for source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Acc.The default value is 10000."; }
                    break;

                // Dec row: the deceleration counterpart of Acc, bounded by Max Dec, with the same
                // default of 10000.
                case "Dec":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the deceleration for source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 10000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的减速度（单位:PPU/S2）。该值必须小于或等于最大减速度。默认值为10000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的減速度（單位:PPU/S2）。該值必須小於或等於最大減速度。預設值為10000。"; }

                    else

                    { lblDesp.Text = "Sets the deceleration for source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 10000."; }
                    break;

                // Kill Dec row: deceleration used for DI Stop, also bounded by Max Dec, with a
                // default of 100000, ten times the Dec default. Max Dec must be at least 100000
                // for that default to meet the stated bound.
                case "Kill Dec":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the deceleration for DI Stop of source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 100000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴DI Stop的减速度（单位:PPU/S2）。该值必须小于或等于最大减速度。默认值为100000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸DI Stop的減速度（單位:PPU/S2）。該值必須小於或等於最大減速度。預設值為100000。"; }

                    else

                    { lblDesp.Text = "Sets the deceleration for DI Stop of source axis (Unit: PPU/S2). This property value must be smaller than or equal to Max Dec. The default value is 100000."; }
                    break;

                // Jerk row: despite the name, the text describes the choice of velocity profile
                // type, with 0 meaning T-curve by default.
                case "Jerk":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve for source axis.The default value is 0(T-curve)."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置速度类型：梯形或S型。默认值为0（梯形）。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置速度類型：梯形或S型。預設值為0（梯形）。"; }

                    else

                    { lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve for source axis.The default value is 0(T-curve)."; }
                    break;

                // Pulse In Mode row: the first of four encoder-feedback rows (mode, logic, source,
                // max frequency). Each needs its own case, and each has its own text.
                case "Pulse In Mode":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the encoder feedback pulse input mode for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴编码器反馈脉冲输入模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸編碼器回饋脈衝輸入模式。"; }

                    else

                    { lblDesp.Text = "Sets the encoder feedback pulse input mode for source axis."; }
                    break;

                // Pulse In Logic row: active logic of the feedback input. It is one of several
                // "Logic" rows whose texts share a pattern but differ in which signal they name.
                case "Pulse In Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for encoder feedback pulse input signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置编码器反馈脉冲输入信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置編碼器回饋脈衝輸入信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for encoder feedback pulse input signal."; }
                    break;

                // Pulse In Source row: selects where the feedback input signal comes from.
                case "Pulse In Source":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the source for encoder feedback pulse input signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置反馈编码器脉冲输入信号的数据源。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置回饋編碼器脈衝輸入信號的資料來源。"; }

                    else

                    { lblDesp.Text = "Sets the source for encoder feedback pulse input signal."; }
                    break;

                // Pulse In Max Frequency row: a one-line description. No range is given in any
                // branch.
                case "Pulse In Max Frequency":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the maximum frequency of encoder pulse input signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置反馈脉冲输入信号的最大频率。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置回饋脈衝輸入信號的最大頻率。"; }

                    else

                    { lblDesp.Text = "Sets the maximum frequency of encoder pulse input signal."; }
                    break;

                // Pulse Out Mode row: the command output counterpart of Pulse In Mode.
                case "Pulse Out Mode":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the command pulse output mode for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的命令脉冲输出模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的命令脈衝輸出模式。"; }

                    else

                    { lblDesp.Text = "Sets the command pulse output mode for source axis."; }
                    break;

                // Pulse Out Reverse row: an enable/disable setting for reversing the output pin
                // function.
                case "Pulse Out Reverse":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables reverse pulse out pin function for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁止该轴脉冲输出引脚反转功能"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁止該軸脈衝輸出引腳反轉功能"; }

                    else

                    { lblDesp.Text = "Enables/Disables reverse pulse out pin function for source axis."; }
                    break;

                // Alarm Enable row: opens the Enable / Logic / React trio that the IN1, IN2, IN4,
                // IN5 and SD rows also follow. The English text adds a sentence on where the alarm
                // signal comes from.
                case "Alarm Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables motion Alarm function for source axis. Alarm is a signal generated by motor drive when motor drive is in alarm status."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的运动报警功能。报警是当马达驱动器处在报警状态时产生的信号。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的運動報警功能。報警是當馬達驅動器處在報警狀態時產生的信號。"; }

                    else

                    { lblDesp.Text = "Enables/Disables motion Alarm function for source axis. Alarm is a signal generated by motor drive when motor drive is in alarm status."; }
                    break;

                // Alarm Logic row: active logic of the alarm signal.
                case "Alarm Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for alarm signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置报警信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置報警信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for alarm signal."; }
                    break;

                // Alarm React row: reacting mode for the alarm signal.
                case "Alarm React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for alarm signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置报警信号的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置報警信號的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for alarm signal."; }
                    break;

                // IN1 Stop Enable row: first of the IN1 trio. The en-GB and fallback English
                // strings here are separate literals and are not word-for-word the same.
                case "IN1 Stop Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables motion IN1 Stop for source axis"; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的IN1停止功能"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的IN1停止功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables motion IN1 Stop function for source axis."; }
                    break;

                // IN1 Stop Logic row: active logic for the IN1 Stop signal.
                case "IN1 Stop Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for IN1 Stop signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置IN1停止信号的有效逻辑电平"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置IN1停止信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for IN1 Stop signal."; }
                    break;

                // IN1 Stop React row: reacting mode for IN1 Stop. The IN2, IN4 and IN5 cases below
                // repeat this trio with only the input number changed, so their labels must use
                // the same spelling and spacing.
                case "IN1 Stop React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for IN1 Stop signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置 IN1 停止信号的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置 IN1 停止信號的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for IN1 Stop."; }
                    break;

                // IN2 Stop Enable row: same structure as IN1 Stop Enable, with the input number
                // changed in every branch.
                case "IN2 Stop Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables motion IN2 Stop for source axis"; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的IN2停止功能"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的IN2停止功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables motion IN2 Stop function for source axis."; }
                    break;

                // IN2 Stop Logic row: mirrors IN1 Stop Logic.
                case "IN2 Stop Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for IN2 Stop signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置IN2停止信号的有效逻辑电平"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置IN2停止信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for IN2 Stop signal."; }
                    break;

                // IN2 Stop React row: mirrors IN1 Stop React.
                case "IN2 Stop React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for IN2 Stop signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置 IN2 停止信号的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置 IN2 停止信號的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for IN2 Stop."; }
                    break;

                // IN4 Stop Enable row: same trio pattern for input 4.
                case "IN4 Stop Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables motion IN4 Stop for source axis"; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的IN4停止功能"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的IN4停止功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables motion IN4 Stop function for source axis."; }
                    break;

                // IN4 Stop Logic row: mirrors the IN1 and IN2 logic texts.
                case "IN4 Stop Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for IN4 Stop signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置IN4停止信号的有效逻辑电平"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置IN4停止信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for IN4 Stop signal."; }
                    break;

                // IN4 Stop React row: mirrors the other React cases.
                case "IN4 Stop React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for IN4 Stop signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置 IN4 停止信号的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置 IN4 停止信號的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for IN4 Stop."; }
                    break;

                // IN5 Stop Enable row: last of the IN-stop trios handled here.
                case "IN5 Stop Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables motion IN5 Stop for source axis"; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的IN5停止功能"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的IN5停止功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables motion IN5 Stop function for source axis."; }
                    break;

                // IN5 Stop Logic row: mirrors the other IN Stop Logic cases.
                case "IN5 Stop Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for IN5 Stop signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置IN5停止信号的有效逻辑电平"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置IN5停止信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for IN5 Stop signal."; }
                    break;

                // IN5 Stop React row: mirrors the other IN Stop React cases.
                case "IN5 Stop React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for IN5 Stop signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置 IN5 停止信号的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置 IN5 停止信號的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for IN5 Stop."; }
                    break;

                // Inp Enable row: enable/disable for the In-Position function. It pairs with Inp
                // Logic below, and there is no Inp React case.
                case "Inp Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables In-Position function for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的In-Position功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的In-Position功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables In-Position function for source axis."; }
                    break;

                // Inp Logic row: active logic for the In-Position signal.
                case "Inp Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for In-Position signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置In-Position信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置In-Position信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for In-Position signal."; }
                    break;

                // Erc Logic row: first of four Erc rows (logic, on time, off time, enable mode).
                // Each has its own case label spelled with "Erc", not "ERC".
                case "Erc Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for ERC signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置ERC信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置ERC信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for ERC signal."; }
                    break;

                // Erc On Time row: on-time length. No unit or range is given in the text.
                case "Erc On Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the on-time length for ERC active."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置ERC信号的闭合时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置ERC信號的閉合時間。"; }

                    else

                    { lblDesp.Text = "Sets the on-time length for ERC active."; }
                    break;

                // Erc Off Time row: off-time counterpart of Erc On Time.
                case "Erc Off Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the off-time length for ERC active."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置ERC信号的断开时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置ERC信號的斷開時間。"; }

                    else

                    { lblDesp.Text = "Sets the off-time length for ERC active."; }
                    break;

                // Erc Enable Mode row: the English text calls it enabling or disabling the ERC
                // output.
                case "Erc Enable Mode":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables ERC Output for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的ERC输出。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的ERC輸出。"; }

                    else

                    { lblDesp.Text = "Enables/Disables ERC Output for source axis."; }
                    break;

                // Sd Enable row: starts the four Sd rows (enable, logic, react, latch).
                case "Sd Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the SD signal for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的SD信号。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的SD信號。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the SD signal for source axis."; }
                    break;

                // Sd Logic row: active logic for the SD signal.
                case "Sd Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for SD signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置SD信号有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置SD信號有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for SD signal."; }
                    break;

                // Sd React row: reacting mode for the SD signal.
                case "Sd React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for SD signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置SD信号的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置SD信號的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for SD signal."; }
                    break;

                // Sd Latch row: latch control for the SD signal. It is the only extra member
                // beyond the usual Enable/Logic/React set.
                case "Sd Latch":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the latch control for SD signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置SD信号的Latch控制。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置SD信號的Latch控制。"; }

                    else

                    { lblDesp.Text = "Sets the latch control for SD signal."; }
                    break;

                // HLMT Enable row: a single enable for both directions. The separate "HLMT+
                // Enable" and "HLMT- Enable" rows below have their own labels, so a grid can show
                // either form.
                case "HLMT Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the hardware limit signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用硬件极限。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用硬體極限。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the hardware limit signal."; }
                    break;

                // HLMT+ Enable row: the positive-direction enable. The "+" must appear in the grid
                // text exactly as written here.
                case "HLMT+ Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the positive hardware limit for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的正向硬件极限。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的正向硬體極限。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the positive hardware limit for source axis."; }
                    break;

                // HLMT- Enable row: the negative-direction counterpart.
                case "HLMT- Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the negative hardware limit for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的负向硬件极限。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的負向硬體極限。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the negative hardware limit for source axis."; }
                    break;

                // HLMT Logic row: combined active logic. As with Enable, there are also
                // per-direction Logic rows.
                case "HLMT Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for hardware limit signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置硬件极限信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置硬體極限信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for hardware limit signal."; }
                    break;

                // HLMT+ Logic row: active logic for the positive-direction signal.
                case "HLMT+ Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for hardware positive limit signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置硬件正向极限信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置硬體正向極限信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for hardware positive limit signal."; }
                    break;

                // HLMT- Logic row: active logic for the negative-direction signal.
                case "HLMT- Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for hardware negative limit signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置硬件负向极限信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置硬體負向極限信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for hardware negative positive limit signal."; }
                    break;

                // HLMT React row: a single reacting mode. Unlike Enable and Logic, no
                // per-direction React case exists.
                case "HLMT React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for hardware limit signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置硬体极限信号的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置硬體極限信號的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for hardware limit signal."; }
                    break;

                // HLMT- Tolerance Enable row: the text states that the tolerance function only
                // applies in MPG.
                case "HLMT- Tolerance Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the minus hardware limit tolerance function for source axis.The function is only active in MPG."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的负向硬件极限容差功能。此功能暂时仅使用在手轮(MPG)中。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的負向硬體極限容差功能。此功能暫時僅使用在手輪(MPG)中。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the minus hardware limit tolerance function for source axis.The function is only active in MPG."; }
                    break;

                // HLMT+ Tolerance Enable row: the plus-side twin of the row above, with the same
                // MPG-only note.
                case "HLMT+ Tolerance Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the plus hardware limit tolerance function for source axis.The function is only active in MPG."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的正向硬件极限容差功能。此功能暂时仅使用在手轮(MPG)中。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的正向硬體極限容差功能。此功能暫時僅使用在手輪(MPG)中。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the plus hardware limit tolerance function for source axis.The function is only active in MPG."; }
                    break;

                // HLMT- Tolerance Value row: the value used when the matching Tolerance Enable is
                // on. No unit is stated.
                case "HLMT- Tolerance Value":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the tolerance value for minus hardware software limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的负向硬件极限容差值。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的負向硬體極限容差值。"; }

                    else

                    { lblDesp.Text = "Sets the tolerance value for minus hardware software limit."; }
                    break;

                // HLMT+ Tolerance Value row: the plus-side twin.
                case "HLMT+ Tolerance Value":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the tolerance value for plus hardware software limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的正向硬件极限容差值。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的正向硬體極限容差值。"; }

                    else

                    { lblDesp.Text = "Sets the tolerance value for plus hardware software limit."; }
                    break;

                // SLMT Mel Enable row: the minus-side enable uses "Mel" in its label, while the
                // matching React and Value rows use "SLMTN", so each spelling must match its grid
                // row.
                case "SLMT Mel Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the minus software limit for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的负向软件极限。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的負向軟體極限。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the minus software limit for source axis."; }
                    break;

                // SLMT Pel Enable row: the plus-side enable. Its React and Value rows use "SLMTP".
                case "SLMT Pel Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the plus software limit for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的正向软件极限。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的正向軟體極限。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the plus software limit for source axis."; }
                    break;

                // SLMTN React row: reacting mode for the minus limit.
                case "SLMTN React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for minus software limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置负向软件极限的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置負向軟體極限的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for minus software limit."; }
                    break;

                // SLMTP React row: reacting mode for the plus limit.
                case "SLMTP React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for plus software limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置正向软件极限的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置正向軟體極限的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for plus software limit."; }
                    break;

                // SLMTN Value row: the minus limit value. No unit is given in the text.
                case "SLMTN Value":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the value for minus software limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置负向软件极限值。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置負向軟體極限值。"; }

                    else

                    { lblDesp.Text = "Sets the value for minus software limit."; }
                    break;

                // SLMTP Value row: the plus limit value.
                case "SLMTP Value":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the value for plus software limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置正向软件极限值。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置正向軟體極限值。"; }

                    else

                    { lblDesp.Text = "Sets the value for plus software limit."; }
                    break;

                // SLMT- Tolerance Enable row: this family switches to "+"/"-" signs in the labels,
                // unlike the N/P and Mel/Pel rows above. Its text carries the MPG-only note.
                case "SLMT- Tolerance Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the minus software limit tolerance function for source axis.The function is only active in MPG."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的负向软件极限容差功能。此功能暂时仅使用在手轮(MPG)中。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的負向軟體極限容差功能。此功能暫時僅使用在手輪(MPG)中。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the minus software limit tolerance function for source axis.The function is only active in MPG."; }
                    break;

                // SLMT+ Tolerance Enable row: the plus-side twin with the same MPG note.
                case "SLMT+ Tolerance Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables the plus software limit tolerance function for source axis.The function is only active in MPG."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的正向软件极限容差功能。此功能暂时仅使用在手轮(MPG)中。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的正向軟體極限容差功能。此功能暫時僅使用在手輪(MPG)中。"; }

                    else

                    { lblDesp.Text = "Enables/Disables the plus software limit tolerance function for source axis.The function is only active in MPG."; }

                    break;

                // SLMT- Tolerance Value row: the tolerance amount for the minus side.
                case "SLMT- Tolerance Value":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the tolerance value for minus software software limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的负向软件极限容差值。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的負向軟體極限容差值。"; }

                    else

                    { lblDesp.Text = "Sets the tolerance value for minus software software limit."; }

                    break;

                // SLMT+ Tolerance Value row: the tolerance amount for the plus side.
                case "SLMT+ Tolerance Value":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the tolerance value for plus software software limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的正向软件极限容差值。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的正向軟體極限容差值。"; }

                    else

                    { lblDesp.Text = "Sets the tolerance value for plus software software limit."; }
                    break;

                // Home Cross Distance row: a distance used during homing, with its unit named in
                // parentheses in each branch.
                case "Home Cross Distance":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the home cross distance (Unit: PPU) for homing."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Homing运动的home cross distance（单位：PPU）。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Homing運動的home cross distance（單位：PPU）。"; }

                    else

                    { lblDesp.Text = "Sets the home cross distance (Unit: Pulse) for homing."; }
                    break;

                // Home Adjust Time row: the time after homing, in ms in every branch. For example,
                // 500 would mean half a second.
                case "Home Adjust Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the home adjust time (Unit: ms) for homing."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Homing运动後的整定时间（单位：ms）。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Homing運動後的整定時間（單位：ms）。"; }

                    else

                    { lblDesp.Text = "Sets the home adjust time (Unit: ms) for homing."; }
                    break;

                // Home Ex Switch Mode row: the text ties it to the HomeEx() call's stopping
                // condition.
                case "Home Ex Switch Mode":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the stopping condition for HomeEx()."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置HomeEx()的停止条件。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置HomeEx()的停止條件。"; }

                    else

                    { lblDesp.Text = "Sets the stopping condition for HomeEx()."; }
                    break;

                // ORG Logic row: active logic for the ORG signal. It pairs with ORG React and ORG
                // Filter Time further down.
                case "ORG Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for ORG signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置ORG信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置ORG信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for ORG signal."; }
                    break;

                // ORG React row: reacting mode for the ORG signal.
                case "ORG React":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the reacting mode for ORG signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置ORG信号的反应模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置ORG信號的反應模式。"; }

                    else

                    { lblDesp.Text = "Sets the reacting mode for ORG signal."; }
                    break;

                // EZ Logic row: active logic for the EZ signal. No other EZ rows have cases here.
                case "EZ Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for EZ signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置EZ信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置EZ信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for EZ signal."; }
                    break;

                // Home Reset Enable row: per the text, it chooses whether the logical counter is
                // reset after homing.
                case "Home Reset Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables reset logical counter after homing for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴Homing运动后复位逻辑计数器。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸Homing運動後重定邏輯計數器。"; }

                    else

                    { lblDesp.Text = "Enables/Disables reset logical counter after homing for source axis."; }
                    break;

                // Home Offset Distance row: the extra distance run after the original home mode,
                // in PPU in the en-GB and Chinese texts.
                case "Home Offset Distance":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the distance(Unit:PPU) to run after home original mode."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置HOME原有模式结束后再运行多长距离(单位：PPU)。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置HOME原有模式結束後再運行多長距離(單位：PPU)。"; }

                    else

                    { lblDesp.Text = "Sets the distance to run after home original mode."; }
                    break;

                // Home Offset Velocity row: the speed used to cover Home Offset Distance, so the
                // two rows describe one extra move.
                case "Home Offset Velocity":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the velocity to run HomeOffsetDistance after home original mode."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置HOME原有模式结束后以多大的速度运行HomeOffsetDistance。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置HOME原有模式結束後以多大的速度運行HomeOffsetDistance。"; }

                    else

                    { lblDesp.Text = "Sets the velocity to run HomeOffsetDistance after home original mode."; }
                    break;

                // Backlash Enable row: first of three backlash rows (enable, pulses, velocity).
                case "Backlash Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables corrective backlash for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的BackLash功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的Backlash功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables corrective backlash for source axis."; }
                    break;

                // Backlash Pulses row: the text describes corrective pulses sent on each direction
                // change before the next command. For example, 10 would mean 10 extra pulses at
                // every reversal.
                case "Backlash Pulses":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the compensation pulse numbers for source axis.Whenever direction change occurs, the axis outputs backlash corrective pulses before sending commands."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的补偿脉冲数。一旦方向改变时，轴将在发送命令前，输出背隙补偿脉冲。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的補償脈衝數。一旦方向改變時，軸將在發送命令前，輸出背隙補償脈衝。"; }

                    else

                    { lblDesp.Text = "Sets the compensation pulse numbers for source axis.Whenever direction change occurs, the axis outputs backlash corrective pulses before sending commands."; }
                    break;

                // Backlash Velocity row: the speed of those corrective pulses.
                case "Backlash Velocity":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the velocity for backlash signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Backlash信号的速度。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Backlash信號的速度。"; }

                    else

                    { lblDesp.Text = "Sets the velocity for backlash signal."; }
                    break;

                // Vibration Enable row: an enable for the vibration suppression that the two
                // timing rows configure.
                case "Vibration Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables suppress vibration of mechanical system for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的抑制机械系统振动功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的抑制機械系統振動功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables suppress vibration of mechanical system for source axis."; }
                    break;

                // Vibration Reverse Time row: the text describes one negative pulse and then one
                // positive pulse after a move completes.
                case "Vibration Reverse Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the vibration suppressing timing for source axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴抑制振动的时间。该功能主要是通过完成命令运动后马上先负向输出单个脉冲，然后正向输出单个脉冲来实现抑制机械系统的振动。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸抑制振動的時間。該功能主要是通過完成命令運動後馬上先負向輸出單個脈衝，然後正向輸出單個脈衝來實現抑制機械系統的振動。"; }

                    else

                    { lblDesp.Text = "Sets the vibration suppressing timing for source axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement."; }
                    break;

                // Vibration Forward Time row: every branch uses the same literal as Vibration
                // Reverse Time, so both rows show identical help.
                case "Vibration Forward Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the vibration suppressing timing for source axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴抑制振动的时间。该功能主要是通过完成命令运动后马上先负向输出单个脉冲，然后正向输出单个脉冲来实现抑制机械系统的振动。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸抑制振動的時間。該功能主要是通過完成命令運動後馬上先負向輸出單個脈衝，然後正向輸出單個脈衝來實現抑制機械系統的振動。"; }

                    else

                    { lblDesp.Text = "Sets the vibration suppressing timing for source axis.This function is used to suppress vibration of mechanical system by outputting single pulse for negative direction and then single pulse for positive direction right after completion of command movement."; }
                    break;

                // Ext Master Src row: names which physical axis's external signal drives this
                // axis.
                case "Ext Master Src":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Indicates that axis is controlled by which physical axis's external signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "指示该轴被哪个轴的外来信号控制。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "指示該軸被哪個軸的外來信號控制。"; }

                    else

                    { lblDesp.Text = "Indicates that axis is controlled by which physical axis's external signal."; }
                    break;

                // Ext Sel Enable row: per the text, it applies only when external drive is
                // enabled, and it selects the driven axis through a digital input.
                case "Ext Sel Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "When Ext.drive is enabled, this property enables driving axis selection by digital input channel."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "当外部驱动使能时，该属性通过数字输入通道使能轴驱动选择。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "當外部驅動使能時，該屬性通過數位輸入通道使能軸驅動選擇。"; }

                    else

                    { lblDesp.Text = "When Ext.drive is enabled, this property enables driving axis selection by digital input channel."; }
                    break;

                // Ext Pulse Num row: the text gives a valid range of 1 to 10,000 output pulses per
                // input edge in hand-wheel mode. For example, 1 and 10000 are accepted, while 0 or
                // 10001 are called invalid.
                case "Ext Pulse Num":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "The number of output driving pulses when an active edge of input pulse is accept in Hand Wheel mode. Range is from 1 to 10,000,other values are invalid."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "手轮模式时，输入脉冲边缘触发时输出的驱动脉冲。范围为1-10000，其他值无效。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "手輪模式時，輸入脈衝邊緣觸發時輸出的驅動脈衝。範圍為1-10000，其他值無效。"; }

                    else

                    { lblDesp.Text = "The number of output driving pulses when an active edge of input pulse is accept in Hand Wheel mode. Range is from 1 to 10,000,other values are invalid."; }

                    break;

                // Ext Preset Num row: the JOG-mode counterpart of Ext Pulse Num. No range is
                // stated.
                case "Ext Preset Num":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "The number of output driving pulses when an active edge of input pulse is accept in JOG mode."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "JOG模式时，输入脉冲边缘触发时输出的驱动脉冲。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "JOG模式時，輸入脈衝邊緣觸發時輸出的驅動脈衝。"; }

                    else

                    { lblDesp.Text = "The number of output driving pulses when an active edge of input pulse is accept in JOG mode."; }

                    break;

                // Ext Pulse In Mode row: pulse input mode for external drive.
                case "Ext Pulse In Mode":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the pulse input mode for external drive."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置外部驱动的输入脉冲模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置外部驅動的輸入脈衝模式。"; }

                    else

                    { lblDesp.Text = "Sets the pulse input mode for external drive."; }

                    break;

                // AuxOut Enable row: the text ties the Aux-Output to the group call
                // AddPathDwell().
                case "AuxOut Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables axis's Aux-Output in group's AddPathDwell() for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用Group中的Axis在AddPathDwell()期间的Aux-Output功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用Group中的Axis在AddPathDwell()期間的Aux-Output功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables axis's Aux-Output in group's AddPathDwell() for source axis."; }

                    break;

                // AuxOut Time row: the on-time of that Aux-Output during AddPathDwell(). No unit
                // is given.
                case "AuxOut Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets axis's Aux-Output on time in group's AddPathDwell() for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Group中的Axis在AddPathDwell()期間的Aux-Output信号的开通时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Group中的Axis在AddPathDwell()期間的Aux-Output信號的開通時間。"; }

                    else

                    { lblDesp.Text = "Sets axis's Aux-Output on time in group's AddPathDwell() for source axis."; }

                    break;

                // GenDo Enable row: lets the axis DO be used as a general DO.
                case "GenDo Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables axis DO as general DO function for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的DO作为通用DO的功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的DO作為通用DO的功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables axis DO as general DO function for source axis."; }

                    break;

                // Compare Enable row: starts the seven comparator rows (enable, source, method,
                // pulse mode, logic, width, width ex).
                case "Compare Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables axis comparator for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的Comparator功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的Comparator功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables axis comparator for source axis."; }

                    break;

                // Compare Source row: selects the comparator's data source.
                case "Compare Source":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the source for comparator."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Comparator的数据源。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Comparator的資料來源。"; }

                    else

                    { lblDesp.Text = "Sets the source for comparator."; }

                    break;

                // Compare Method row: selects the comparison method.
                case "Compare Method":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the method for comparator."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Comparator的比较方法。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Comparator的比較方法。"; }

                    else

                    { lblDesp.Text = "Sets the method for comparator."; }

                    break;

                // Compare Pulse Mode row: the comparator's output pulse mode.
                case "Compare Pulse Mode":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the pulse mode for comparator."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Comparator的脉冲模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Comparator的脈衝模式。"; }

                    else

                    { lblDesp.Text = "Sets the pulse mode for comparator."; }

                    break;

                // Compare Pulse Logic row: active logic of the comparator pulse.
                case "Compare Pulse Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for comparator's pulse."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Comparator脉冲的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Comparator脈衝的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for comparator's pulse."; }

                    break;

                // Compare Pulse Width row: a plain description without a range. Compare Pulse
                // Width Ex below carries the numeric range.
                case "Compare Pulse Width":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the pulse width for comparator."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Comparator的脉冲宽度。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Comparator的脈衝寬度。"; }

                    else

                    { lblDesp.Text = "Sets the pulse width for comparator."; }

                    break;
                // Compare Pulse Width Ex row: the en-GB and Chinese texts give 0 to 85899345 µs,
                // which is about 85.9 seconds at the top end. For example, 1000 would mean 1 ms.
                case "Compare Pulse Width Ex":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the pulse width for comparator.The range is 0-85899345,the unit is us."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Comparator的脉冲宽度。范围为0-85899345,单位us。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Comparator的脈衝寬度。範圍為0-85899345,單位us。"; }

                    else

                    { lblDesp.Text = "Sets the pulse width for comparator."; }

                    break;

                // Latch Enable row: begins the latch rows, followed by Latch Logic and then the
                // six Latch Buf rows.
                case "Latch Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables latch function for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的Latch功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的Latch功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables latch function for source axis."; }

                    break;

                // Latch Logic row: active logic for the latch signal.
                case "Latch Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for latch signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Latch信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Latch信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for latch signal."; }

                    break;

                // Latch Buf Enable row: enables the latch buffer that the following Latch Buf rows
                // configure.
                case "Latch Buf Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables latch buffer function for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的Latch Buffer功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的Latch Buffer功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables latch Buffer function for source axis."; }

                    break;

                // Latch Buf Min Dist row: the minimum spacing between two consecutive latches,
                // with a unit given in parentheses.
                case "Latch Buf Min Dist":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the minimal interval(Unit:Pulse) of latch buffer for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置相邻两次latch的最小间隔（单位为Pulse）。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置相鄰兩次latch的最小間隔（單位為Pulse）。"; }

                    else

                    { lblDesp.Text = "Sets the minimal interval(Unit:PPU) of latch buffer for source axis."; }

                    break;

                // Latch Buf Event Num row: how many latched entries trigger a latch event. For
                // example, 4 would mean the event follows every fourth capture.
                case "Latch Buf Event Num":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the number of latched data to trigger latch event for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置触发Latch事件的Latch数据个数。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置觸發Latch事件的Latch數據個數。"; }

                    else

                    { lblDesp.Text = "Sets the number of latched data to trigger latch event for source axis."; }

                    break;

                // Latch Buf Source row: the Chinese texts add that it chooses between command and
                // actual position.
                case "Latch Buf Source":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the source of latch buffer for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴Latch Buffer的数据源（记录的是命令位置还是实际位置）。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸Latch Buffer的資料來源（記錄的是命令位置還是實際位置）。"; }

                    else

                    { lblDesp.Text = "Sets the source of latch buffer for source axis."; }

                    break;

                // Latch Buf AxisID row: which axis's data the buffer records.
                case "Latch Buf AxisID":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the axis ID of which data to latch from of latch buffer for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置latch时记录的是哪个轴的数据。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置latch時記錄的是哪個軸的資料。"; }

                    else

                    { lblDesp.Text = "Sets the axis ID of which data to latch from of latch buffer for source axis."; }

                    break;

                // Latch Buf Edge row: the trigger method of the latch buffer.
                case "Latch Buf Edge":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the trigger method of latch buffer for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Latch buffer的触发方式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Latch buffer的觸發方式。"; }

                    else

                    { lblDesp.Text = "Sets the trigger method of latch buffer for source axis."; }

                    break;

                // CamDO Enable row: first of seven CamDO rows ending with the low and high limits.
                case "CamDO Enable":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Enables/Disables CAM DO function for source axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "使能/禁用该轴的CAM DO功能。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "使能/禁用該軸的CAM DO功能。"; }

                    else

                    { lblDesp.Text = "Enables/Disables CAM DO function for source axis."; }

                    break;

                // CamDO Logic row: active logic for the CAM DO signal.
                case "CamDO Logic":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the active logic for CAM DO signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置CAM DO信号的有效逻辑电平。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置CAM DO信號的有效邏輯電平。"; }

                    else

                    { lblDesp.Text = "Sets the active logic for CAM DO signal."; }

                    break;

                // CamDO Compare Source row: the data source CAM DO compares against.
                case "CamDO Compare Source":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the compare source for CAM DO signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置CAM DO信号的比较数据源。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置CAM DO信號的比較資料來源。"; }

                    else

                    { lblDesp.Text = "Sets the compare source for CAM DO signal."; }

                    break;

                // CamDO Mode row: the CAM DO mode.
                case "CamDO Mode":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the mode for CAM DO signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置CAM DO信号的模式。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置CAM DO信號的模式。"; }

                    else

                    { lblDesp.Text = "Sets the mode for CAM DO signal."; }

                    break;

                // CamDO Direction row: the direction for CAM DO.
                case "CamDO Direction":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the direction for CAM DO."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置CAM DO的方向。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置CAM DO的方向。"; }

                    else

                    { lblDesp.Text = "Sets the direction for CAM DO."; }

                    break;

                // CamDO Low Limit row: the lower bound. It pairs with CamDO High Limit.
                case "CamDO Low Limit":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the low limit for CAM DO signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置CAM DO信号的低极限。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置CAM DO信號的低極限。"; }

                    else

                    { lblDesp.Text = "Sets the low limit for CAM DO signal."; }

                    break;

                // CamDO High Limit row: the upper bound paired with CamDO Low Limit.
                case "CamDO High Limit":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the high limit for CAM DO signal."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置CAM DO信号的高极限。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置CAM DO信號的高極限。"; }

                    else

                    { lblDesp.Text = "Sets the high limit for CAM DO signal."; }

                    break;

                // Simulate Start Source row: a one-line description of the start source for this
                // axis.
                case "Simulate Start Source":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the simulate start source for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的同步启停触发源。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的同步啟停觸發源。"; }

                    else

                    { lblDesp.Text = "Sets the simulate start source for this axis."; }

                    break;

                // ALM Filter Time row: first of eight filter-time rows (ALM, LMT+, LMT-, ORG, IN1,
                // IN2, IN4, IN5). They share one sentence pattern with only the signal name
                // changed.
                case "ALM Filter Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets filter time of Alarm signal for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的ALM信号的滤波时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的ALM信號的濾波時間。"; }

                    else

                    { lblDesp.Text = "Sets filter time of Alarm signal for this axis."; }

                    break;

                // LMT+ Filter Time row: filter time of the positive limit signal. The label uses
                // "LMT", not "HLMT".
                case "LMT+ Filter Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets filter time of positive LMT signal for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的正向极限信号的滤波时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的正向極限信號的濾波時間。"; }

                    else

                    { lblDesp.Text = "Sets filter time of positive LMT signal for this axis."; }

                    break;

                // LMT- Filter Time row: the negative-side twin.
                case "LMT- Filter Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets filter time of negative LMT signal for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的负向极限信号的滤波时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的負向極限信號的濾波時間。"; }

                    else

                    { lblDesp.Text = "Sets filter time of negative LMT signal for this axis."; }

                    break;

                // ORG Filter Time row: the third ORG setting, after ORG Logic and ORG React.
                case "ORG Filter Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets filter time of ORG signal for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的ORG信号的滤波时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的ORG信號的濾波時間。"; }

                    else

                    { lblDesp.Text = "Sets filter time of ORG signal for this axis."; }

                    break;

                // IN1 Filter Time row: the filter for the IN1 signal whose stop behaviour the IN1
                // Stop rows set.
                case "IN1 Filter Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets filter time of IN1 signal for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的IN1信号的滤波时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的IN1信號的濾波時間。"; }

                    else

                    { lblDesp.Text = "Sets filter time of IN1 signal for this axis."; }

                    break;

                // IN2 Filter Time row: same pattern for IN2.
                case "IN2 Filter Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets filter time of IN2 signal for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的IN2信号的滤波时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的IN2信號的濾波時間。"; }

                    else

                    { lblDesp.Text = "Sets filter time of IN2 signal for this axis."; }

                    break;

                // IN4 Filter Time row: same pattern for IN4.
                case "IN4 Filter Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets filter time of IN4 signal for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的IN4信号的滤波时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的IN4信號的濾波時間。"; }

                    else

                    { lblDesp.Text = "Sets filter time of IN4 signal for this axis."; }

                    break;

                // IN5 Filter Time row: last of the filter-time rows.
                case "IN5 Filter Time":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets filter time of IN5 signal for this axis."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置该轴的IN5信号的滤波时间。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置該軸的IN5信號的濾波時間。"; }

                    else

                    { lblDesp.Text = "Sets filter time of IN5 signal for this axis."; }

                    break;

                // Jog VLTime row: how long, in ms, Jog motion holds its start velocity before
                // accelerating. For example, 200 holds Jog Vel Low for 0.2 s.
                case "Jog VLTime":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the time of keeping low velocity (start velocity) after start when in Jog motion for this axis (Unit: ms). "; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "Jog运动中，启动后持续VelLow多长时间后再加速。单位：ms。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "Jog運動中，啟動後持續VelLow多長時間後再加速。單位：ms。"; }

                    else

                    { lblDesp.Text = "Sets the time of keeping low velocity (start velocity) after start when in Jog motion for this axis (Unit: ms). "; }

                    break;

                // Jog Vel Low row: the text sets Jog Vel Low ≤ Jog Vel High, default 2000 PPU/S.
                // This mirrors the Vel Low rule for normal motion.
                case "Jog Vel Low":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the low velocity (start velocity) when in Jog motion for this axis (Unit: PPU/S). This property value must be smaller than or equal to JogVelHigh.The default value is 2000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Jog运动的低速（初速度），单位PPU/S。此值须小于等于JogVelHigh，默认值为2000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Jog運動的低速（初速度），單位PPU/S。此值須小於等於JogVelHigh，預設值為2000。"; }

                    else

                    { lblDesp.Text = "Sets the low velocity (start velocity) when in Jog motion for this axis (Unit: PPU/S). This property value must be smaller than or equal to JogVelHigh.The default value is 2000."; }

                    break;

                // Jog Vel High row: default 8000, bounded below by Jog Vel Low and above by the
                // axis maximum velocity. With defaults, 2000 and 8000 fit if the maximum exceeds
                // 8000.
                case "Jog Vel High":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the high velocity (driving velocity) when in Jog motion for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than JogVelLow.The default value is 8000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Jog运动的高速（运行速度），单位PPU/S。此值须小于等于CfgMaxVel，大于等于JogVelLow，默认值为8000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Jog運動的高速（運行速度），單位PPU/S。此值須小於等於CfgMaxVel，大於等於JogVelLow，預設值為8000。"; }

                    else

                    { lblDesp.Text = "Sets the high velocity (driving velocity) when in Jog motion for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than JogVelLow.The default value is 8000."; }

                    break;

                // Jog Acc row: default 10000 PPU/S2, capped by the axis maximum acceleration.
                case "Jog Acc":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the acceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Jog运动的加速度，单位PPU/S2。此值须小于等于CfgMaxAcc，默认值为10000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Jog運動的加速度，單位PPU/S2。此值須小於等於CfgMaxAcc，預設值為10000。"; }

                    else

                    { lblDesp.Text = "Sets the acceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000."; }

                    break;

                // Jog Dec row: the deceleration counterpart of Jog Acc, with the same 10000
                // default.
                case "Jog Dec":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the deceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec.The default value is 10000."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Jog运动的减速度，单位PPU/S2。此值须小于等于CfgMaxDec，默认值为10000。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Jog運動的減速度，單位PPU/S2。此值須小於等於CfgMaxDec，預設值為10000。"; }

                    else

                    { lblDesp.Text = "Sets the deceleration when in Jog Motion for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec.The default value is 10000."; }

                    break;

                // Jog Jerk row: the profile type for Jog, 0 meaning T-curve. The en-GB text adds
                // that only T-curve is supported.
                case "Jog Jerk":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve when in Jog motion for this axis.The default value is 0(T-curve).Currently only support t-curve ."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Jog运动的速度模式：T型/S型。默认值为0（梯形）。目前只支持梯形。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Jog運動的速度模式：T型/S型。預設值為0（梯形）。目前只支持梯形。"; }

                    else

                    { lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve when in Jog motion for this axis.The default value is 0(T-curve)."; }



                    break;

                // Home Vel Low row: homing start velocity, default 2000 and ≤ Home Vel High. A
                // second line, after "\r\n", says it applies to MoveHome.
                case "Home Vel Low":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the low velocity (start velocity) when in Homing for this axis (Unit: PPU/S). This property value must be smaller than or equal to HomeVelHigh.The default value is 2000.\r\nThis property is effective in MoveHome API."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Home运动的低速（初速度），单位PPU/S。此值须小于等于HomeVelHigh，默认值为2000。\r\n此属性在MoveHome函数中起作用。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Home運動的低速（初速度），單位PPU/S。此值須小於等於HomeVelHigh，預設值為2000。\r\n此屬性在MoveHome函數中起作用。"; }

                    else

                    { lblDesp.Text = "Sets the low velocity (start velocity) when in Homing for this axis (Unit: PPU/S). This property value must be smaller than or equal to HomeVelHigh.The default value is 2000.\r\nThis property is effective in MoveHome API."; }

                    break;

                // Home Vel High row: homing driving velocity, default 8000, between Home Vel Low
                // and the axis maximum velocity.
                case "Home Vel High":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the high velocity (driving velocity) when in Homing for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than HomeVelLow.The default value is 8000.\r\nThis property is effective in MoveHome API."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Home运动的高速（运行速度），单位PPU/S。此值须小于等于CfgMaxVel，大于等于HomeVelLow，默认值为8000。\r\n此属性在MoveHome函数中起作用。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Home運動的高速（運行速度），單位PPU/S。此值須小於等於CfgMaxVel，大於等於HomeVelLow，預設值為8000。\r\n此屬性在MoveHome函數中起作用。"; }

                    else

                    { lblDesp.Text = "Sets the high velocity (driving velocity) when in Homing for this axis (Unit:PPU/S). This property value must be smaller than CfgMaxVel and greater than HomeVelLow.The default value is 8000.\r\nThis property is effective in MoveHome API."; }

                    break;

                // Home Acc row: homing acceleration, default 10000 PPU/S2, with the same MoveHome
                // note on its own line.
                case "Home Acc":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the acceleration when in Homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000.\r\nThis property is effective in MoveHome API."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Home运动的加速度，单位PPU/S2。此值须小于等于CfgMaxAcc，默认值为10000。\r\n此属性在MoveHome函数中起作用。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Home運動的加速度，單位PPU/S2。此值須小於等於CfgMaxAcc，預設值為10000。\r\n此屬性在MoveHome函數中起作用。"; }

                    else

                    { lblDesp.Text = "Sets the acceleration when in Homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxAcc.The default value is 10000.\r\nThis property is effective in MoveHome API."; }

                    break;

                // Home Dec row: homing deceleration, with the same default and note as Home Acc.
                case "Home Dec":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the deceleration when in Homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec.The default value is 10000.\r\nThis property is effective in MoveHome API."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Home运动的减速度，单位PPU/S2。此值须小于等于CfgMaxDec，默认值为10000。\r\n此属性在MoveHome函数中起作用。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Home運動的減速度，單位PPU/S2。此值須小於等於CfgMaxDec，預設值為10000。\r\n此屬性在MoveHome函數中起作用。"; }

                    else

                    { lblDesp.Text = "Sets the deceleration when in Homing for this axis (Unit: PPU/S2). This property value must be smaller than or equal to CfgMaxDec.The default value is 10000.\r\nThis property is effective in MoveHome API."; }

                    break;

                // Home Jerk row: homing profile type, 0 meaning T-curve, with the MoveHome note.
                case "Home Jerk":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve when in Homing for this axis.The default value is 0(T-curve).\r\nThis property is effective in MoveHome API."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置Home运动的速度模式：T型/S型。默认值为0（T型）。\r\n此属性在MoveHome函数中起作用。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置Home運動的速度模式：T型/S型。預設值為0（T型）。\r\n此屬性在MoveHome函數中起作用。"; }

                    else

                    { lblDesp.Text = "Sets the type of velocity profile: t-curve or s-curve when in Homing for this axis.The default value is 0(T-curve).\r\nThis property is effective in MoveHome API."; }

                    break;

                // Max Error Count row: the largest allowed gap between command and feedback
                // position, where 0 means no limit. For example, 100 would allow a 100-count
                // difference.
                case "Max Error Count":

                    if (currentUICulture == "en-GB" || currentUICulture == "")

                    { lblDesp.Text = "Sets maximum error count between command position and feedback position for source axis.0 means no limit."; }

                    else if (currentUICulture == "zh-CN")

                    { lblDesp.Text = "设置此轴的理论位置和反馈位置差值的最大值，0表示不限制。"; }

                    else if (currentUICulture == "zh-TW")

                    { lblDesp.Text = "設置此軸的理論位置和回饋位置差值的最大值，0表示不限制。"; }

                    else

                    { lblDesp.Text = "Sets maximum error count between command position and feedback position for source axis.0 means no limit."; }

                    break;

                // Any first-column text without a case lands here, including an empty string, a
                // different spelling or a name typed with other casing.
                default:

                    // Clearing the label stops the previous row's description from staying on
                    // screen when the user moves to a row this handler has no text for.
                    lblDesp.Text = "";

                    break;

            }

        }
	}
}
