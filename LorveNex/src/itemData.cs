/*
 * Pairs an integer value, a change flag (true from the start), a data kind and an untyped data
 * object.
 */
namespace LorveNex
{
    public class itemData
    {

        public int iNewData;		//ItemData Value
        public bool bChanged;		//執行緒 Flag
        public ITEMDATATYPE iDataType; //資料種類
        public object objData;		//ItemData

        public itemData()
        {
            iNewData = 0;
            bChanged = true;
            iDataType = ITEMDATATYPE.NONE;
            objData = null;
        }
    }
}
