using System.Collections.Generic;

namespace LorveNex
{
    /// <summary>
    /// Maps each G or M code key to a group index. GmcBlock uses that index directly in its
    /// GCodeGroup or MCodeGroup array, so every G group must be below 19 and every M group below 2,
    /// or parse throws IndexOutOfRangeException. parse looks up ten times the number after G (G1
    /// gives 10), so the G keys must use that scale to be found.
    /// </summary>
    class CGMCodeGroupMap
    {
	    //classified
	    public Dictionary<int, int> mapGCodeGroup;
	    /// <summary>
	    /// Keys are GMCodeWord.M00 plus the M number, since parse adds M00 before the lookup; the
	    /// M30 key must equal M00 + 30.
	    /// </summary>
	    public Dictionary<int, int> mapMCodeGroup;

	    public CGMCodeGroupMap()
	    {
            // Dictionary.Add throws ArgumentException on a repeated key, and every GmcBlock builds
            // a new map, so a code listed twice makes block construction fail.
            mapGCodeGroup = new Dictionary<int, int>();
            mapMCodeGroup = new Dictionary<int, int>();

            mapGCodeGroup.Clear();
		    mapMCodeGroup.Clear();

            // 代碼群
            mapGCodeGroup.Add((int)GMCodeWord.G00, (int)GCodeGroup.g01);	//G00 快速定位
            // Motion and canned-cycle codes share one group, so a block holding any two of them,
            // G80 included, is rejected as a conflict.
            mapGCodeGroup.Add((int)GMCodeWord.G01, (int)GCodeGroup.g01);	//G01 直線插補
            mapGCodeGroup.Add((int)GMCodeWord.G02, (int)GCodeGroup.g01);	//G02 圓弧插補 CW
            mapGCodeGroup.Add((int)GMCodeWord.G03, (int)GCodeGroup.g01);	//G03 圓弧插補 CCW

            mapGCodeGroup.Add((int)GMCodeWord.G73, (int)GCodeGroup.g01);	//G73 高速深孔鑽循環
            mapGCodeGroup.Add((int)GMCodeWord.G74, (int)GCodeGroup.g01);	//G74 左旋攻牙循環
            mapGCodeGroup.Add((int)GMCodeWord.G76, (int)GCodeGroup.g01);	//G76 精搪孔循環
            mapGCodeGroup.Add((int)GMCodeWord.G80, (int)GCodeGroup.g01);	//G80 取消固定循環
            mapGCodeGroup.Add((int)GMCodeWord.G81, (int)GCodeGroup.g01);	//G81 鑽孔循環
            mapGCodeGroup.Add((int)GMCodeWord.G82, (int)GCodeGroup.g01);	//G82 鑽孔循環(孔底暫停)
            mapGCodeGroup.Add((int)GMCodeWord.G83, (int)GCodeGroup.g01);	//G83 深孔鑽循環
            mapGCodeGroup.Add((int)GMCodeWord.G84, (int)GCodeGroup.g01);	//G84 攻牙循環
            mapGCodeGroup.Add((int)GMCodeWord.G85, (int)GCodeGroup.g01);	//G85 搪孔循環
            mapGCodeGroup.Add((int)GMCodeWord.G86, (int)GCodeGroup.g01);	//G86 搪孔循環
            mapGCodeGroup.Add((int)GMCodeWord.G87, (int)GCodeGroup.g01);	//G87 背搪孔循環
            mapGCodeGroup.Add((int)GMCodeWord.G88, (int)GCodeGroup.g01);	//G88 搪孔循環
            mapGCodeGroup.Add((int)GMCodeWord.G89, (int)GCodeGroup.g01);	//G89 搪孔循環

            // Two codes from this group in one block, such as G04 with G92, are also a conflict.
            mapGCodeGroup.Add((int)GMCodeWord.G04, (int)GCodeGroup.g00);	//G04 暫停
            mapGCodeGroup.Add((int)GMCodeWord.G10, (int)GCodeGroup.g00);	//G10 資料設定
            mapGCodeGroup.Add((int)GMCodeWord.G27, (int)GCodeGroup.g00);	//G27 參考點復歸檢查
            mapGCodeGroup.Add((int)GMCodeWord.G28, (int)GCodeGroup.g00);	//G28 參考點復歸
            mapGCodeGroup.Add((int)GMCodeWord.G29, (int)GCodeGroup.g00);	//G29 由參考點復歸
            mapGCodeGroup.Add((int)GMCodeWord.G53, (int)GCodeGroup.g00);	//G53 機械座標系選擇
            mapGCodeGroup.Add((int)GMCodeWord.G92, (int)GCodeGroup.g00);	//G92 座標系設定

            mapGCodeGroup.Add((int)GMCodeWord.G17, (int)GCodeGroup.g02);	//G17 XY平面選擇
            mapGCodeGroup.Add((int)GMCodeWord.G18, (int)GCodeGroup.g02);	//G18 ZX平面選擇
            mapGCodeGroup.Add((int)GMCodeWord.G19, (int)GCodeGroup.g02);	//G19 YZ平面選擇
	
            mapGCodeGroup.Add((int)GMCodeWord.G90, (int)GCodeGroup.g03);	//G90 絕對指令
            mapGCodeGroup.Add((int)GMCodeWord.G91, (int)GCodeGroup.g03);	//G91 增量指令
	
            mapGCodeGroup.Add((int)GMCodeWord.G20, (int)GCodeGroup.g06);	//G20 英制輸入
            mapGCodeGroup.Add((int)GMCodeWord.G21, (int)GCodeGroup.g06);	//G21 公制輸入
	
            mapGCodeGroup.Add((int)GMCodeWord.G40, (int)GCodeGroup.g07);	//G40 刀具半徑補償取消
            mapGCodeGroup.Add((int)GMCodeWord.G41, (int)GCodeGroup.g07);	//G41 刀具半徑補償 左
            mapGCodeGroup.Add((int)GMCodeWord.G42, (int)GCodeGroup.g07);	//G42 刀具半徑補償 右
            // The parser turns G42.1 into 421, so this key must carry that value to be found.
            mapGCodeGroup.Add((int)GMCodeWord.G42_1, (int)GCodeGroup.g07);	//G42.1
            
            mapGCodeGroup.Add((int)GMCodeWord.G43, (int)GCodeGroup.g08);	//G43 刀具長度補償 正
            mapGCodeGroup.Add((int)GMCodeWord.G44, (int)GCodeGroup.g08);	//G44 刀具長度補償 負
            mapGCodeGroup.Add((int)GMCodeWord.G49, (int)GCodeGroup.g08);	//G49 刀具長度補償取消

            //代碼群
            mapGCodeGroup.Add((int)GMCodeWord.G54, (int)GCodeGroup.g12);	//G54 工件座標系選擇 01
            mapGCodeGroup.Add((int)GMCodeWord.G55, (int)GCodeGroup.g12);	//G55 工件座標系選擇 02
            mapGCodeGroup.Add((int)GMCodeWord.G56, (int)GCodeGroup.g12);	//G56 工件座標系選擇 03
            mapGCodeGroup.Add((int)GMCodeWord.G57, (int)GCodeGroup.g12);	//G57 工件座標系選擇 04
            mapGCodeGroup.Add((int)GMCodeWord.G58, (int)GCodeGroup.g12);	//G58 工件座標系選擇 05
            mapGCodeGroup.Add((int)GMCodeWord.G59, (int)GCodeGroup.g12);	//G59 工件座標系選擇 06

            mapGCodeGroup.Add((int)GMCodeWord.G62, (int)GCodeGroup.g13);	//G62 自動轉角倍率
            mapGCodeGroup.Add((int)GMCodeWord.G64, (int)GCodeGroup.g13);	//G64 切削模式

            // parse indexes the map with this key directly when SSPND appears, so removing it
            // makes that lookup throw KeyNotFoundException.
            mapGCodeGroup.Add((int)ParserCategory.AGMC_SS_MODE, (int)GCodeGroup.g14);	//SSPND
            // These keys have no GMCodeWord name. A G word reaches them only if ten times its
            // number equals the key, and any two codes within one of groups g14 to g17 conflict.
            mapGCodeGroup.Add(3109, (int)GCodeGroup.g14);
            mapGCodeGroup.Add(3110, (int)GCodeGroup.g14);
            mapGCodeGroup.Add(3111, (int)GCodeGroup.g14);
            mapGCodeGroup.Add(3112, (int)GCodeGroup.g15);
            mapGCodeGroup.Add(3113, (int)GCodeGroup.g15);
            mapGCodeGroup.Add(3114, (int)GCodeGroup.g15);
            mapGCodeGroup.Add(3115, (int)GCodeGroup.g16);
            mapGCodeGroup.Add(3116, (int)GCodeGroup.g16);
            mapGCodeGroup.Add(3117, (int)GCodeGroup.g17);
            mapGCodeGroup.Add(3118, (int)GCodeGroup.g17);
            
            // M-Group
            mapMCodeGroup.Add((int)GMCodeWord.M00, (int)GCodeGroup.M00);	//M00 程式停止
            mapMCodeGroup.Add((int)GMCodeWord.M01, (int)GCodeGroup.M00);	//M01 選擇性停止
            mapMCodeGroup.Add((int)GMCodeWord.M02, (int)GCodeGroup.M00);	//M02 程式結束
            mapMCodeGroup.Add((int)GMCodeWord.M30, (int)GCodeGroup.M00);	//M30 程式結束並返回

            // Subprogram codes share one group, so M98 and M99 in one block conflict.
            mapMCodeGroup.Add((int)GMCodeWord.M96, (int)GCodeGroup.M01);
            mapMCodeGroup.Add((int)GMCodeWord.M97, (int)GCodeGroup.M01);
            mapMCodeGroup.Add((int)GMCodeWord.M98, (int)GCodeGroup.M01);	//M98 子程序調用
            mapMCodeGroup.Add((int)GMCodeWord.M99, (int)GCodeGroup.M01);	//M99 子程序結束
            mapMCodeGroup.Add((int)GMCodeWord.M100, (int)GCodeGroup.M01);
	    }
    }
}
