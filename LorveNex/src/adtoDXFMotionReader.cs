using System;
using System.Text;
using System.Runtime.InteropServices;

namespace LorveNex
{
    /// <summary>
    /// Imports from a native library. No handle is passed, so every query acts on the file the
    /// library holds open from AtOpenDXF. Under the default DllImport settings the StringBuilder
    /// path is sent as an ANSI char*, so characters outside the system code page may not reach the
    /// library intact. The calling convention is Winapi, which the native exports have to match.
    /// Each ref parameter passes the variable's address so the library can write results back. Per
    /// the notes below, 0 means success. Locus_Num and Sample_Num index objects counted by
    /// AtGetLocusCount and AtGetSampleCount.
    /// </summary>
    class adtoDXFMotionReader
    {
        /// <summary>
        /// 開啟DXF檔案
        /// UINT32 AtOpenDXF(char dxfFilePath[MAX_PATH]);
        /// Parameter:
        ///     dxfFilePath[MAX_PATH] - DXF檔路徑
        //
        // Return:
        ///    The error code 0:成功開啟 
        [DllImport("adtoDXFMotionReader.dll")]
        extern unsafe static public UInt32 AtOpenDXF(StringBuilder dxfFilePath, Double Proportion, UInt32 Ellipse_Cut_Min_Angel, UInt32 Spline_Cut_Step);

        // 關閉已開啟DXF檔
        ///UINT32 AtCloseDXF()
        [DllImport("adtoDXFMotionReader.dll")]
        extern unsafe static public UInt32 AtCloseDXF();

        /// <summary>
        /// 獲得應為運動增補的圓弧資訊
        /// address : UINT32 AtGetArc(double *r,double *Start_X,double *Start_Y,double *End_X,double *End_Y,UINT32 *MoveDirection);
        /// Parameter
        /// [out] &center_x			:圓心X座標
        /// [out] &center_y			:圓心Y座標
        /// [out] &center_z			:圓心Z座標(暫時不使用)
        /// [out] &r				:半徑
        /// [out] &Start_X			:圓弧起點
        /// [out] &Start_Y			
        /// [out] &End_X			:圓弧終點
        /// [out] &End_Y			
        /// [out] &MoveDirection	:圓弧插補方向
        /// [out] &Start_Angle      :圓弧起點度數
        /// [out] &End_Angle        :圓弧終點度數
        /// [in]  Direction			: 方向
        /// [in]  Locus_Num			:物件編號
        /// [in]  Sample_Num		:物件中的物件編號
        /// 
        /// Return
        /// 0代表讀取正確
        [DllImport("adtoDXFMotionReader.dll")]
        extern unsafe static public UInt32 AtGetArc(ref Double Center_x, ref Double Center_y, ref Double Center_z, ref Double r, ref Double Start_X, ref Double Start_Y, ref Double End_X, ref Double End_Y, ref UInt32 MoveDirection, ref Double Start_Angle, ref Double End_Angle, UInt32 Direction, UInt32 Locus_Num, UInt32 Sample_Num);

        /// <summary>
        /// 獲得應為運動增補的直線資訊
        // address : UINT32 AtGetLine(double *Start_x,double *Start_y,double *End_x,double *End_y,UINT32 &k);
        // Parameter
        /// [out] &Start_x			:直線起點
        /// [out] &Start_y
        /// [out] &Start_z			:直線起點(暫時不使用)
        /// [out] &End_x			:直線終點
        /// [out] &End_y
        /// [out] &End_z			:直線終點(暫時不使用)
        /// [out] &k                :直線斜率
        /// [in]  Direction			: 方向
        /// [in]  Locus_Num			:物件編號
        /// [in]  Sample_Num		:物件中的物件編號
        /// 
        // 回傳值
        //  0代表讀取正確
        [DllImport("adtoDXFMotionReader.dll")]
        extern unsafe static public UInt32 AtGetLine(ref Double Start_x, ref Double Start_y, ref Double Start_z, ref Double End_x, ref Double End_y, ref Double End_z, ref Double k, UInt32 Direction, UInt32 Locus_Num, UInt32 Sample_Num);

        /// <summary>
        /// 回傳路線形態(讀取完畢回傳9)
        /// address : UINT32 AtGetType(UINT32 *Type);
        /// Parameter
        /// [out] &Type			:圖元型態
        /// 					0=直線
        /// 					1=圓弧 
        ///                     2=圓面
        ///                     3=多面線
        ///                     其餘未定義
        /// [in]  Direction			: 方向
        /// [in]  Locus_Num			:物件編號
        /// [in]  Sample_Num		:物件中的物件編號
        /// 
        /// Return
        ///  0代表讀取正確
        /// 
        [DllImport("adtoDXFMotionReader.dll")]
        extern unsafe static public UInt32 AtGetType(ref UInt32 Type, UInt32 Direction, UInt32 Locus_Num, UInt32 Sample_Num);

        /// <summary>
        /// 回傳物件數目                   
        /// address : UINT32 AtGetLocusCount(UINT32 *Count);
        /// Parameter
        /// [out] &Count			:物件
        /// 
        /// Return
        ///  0代表讀取正確
        /// 
        [DllImport("adtoDXFMotionReader.dll")]
        extern unsafe static public UInt32 AtGetLocusCount(ref UInt32 Count);

        /// <summary>
        /// 回傳物件內物件數目                 
        /// address : UINT32 AtGetSampleCount(UINT32 *Count);
        /// Parameter
        /// [out] &Count			:物件
        /// 
        /// Return
        ///  0代表讀取正確
        [DllImport("adtoDXFMotionReader.dll")]
        extern unsafe static public UInt32 AtGetSampleCount(ref UInt32 Count, UInt32 Locus_Num);

        /// <summary>
        /// 回傳DXF檔中的最大及最小座標點
        /// Min_x,Min_y -最小座標
        /// Max_x,Max_y -最大座標
        /// 
        /// Return
        ///  0代表讀取正確
        /// </summary>
        [DllImport("adtoDXFMotionReader.dll")]
        extern unsafe static public UInt32 AtGetMostValue(ref Double Min_x, ref Double Min_y, ref Double Min_z, ref Double Max_x, ref Double Max_y, ref Double Max_z);
    }
}
