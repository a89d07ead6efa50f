/*
 * Builds a LitJson booking record from arguments and formats a record as SQL text, using the key
 * constants as JSON names. create sets eight keys but getValues reads eleven. createtime, state,
 * handleUserid and handleTime must be added between the two calls.
 */
using System;
using LitJson;

namespace evdarix
{
    public class yudingInfo
    {
        /// <summary>
        /// The key is camelCase totalCount, unlike the lowercase totalcount used by the other
        /// record classes.
        /// </summary>
        public const string totalcount = "totalCount";
        public const string id = "id";                  //自动加1，int
        public const string Name = "name";              //  varchar(10),
        public const string Tel = "tel";                //    varchar(20),
        public const string HuiyuanCode = "huiyuanCode";          // varchar(20),
        public const string PersonNum = "personNum";        //  int,
        public const string CreateTime = "createtime";        //  varchar(20),
        public const string YudingTime = "yudingtime";         // varchar(20),
        public const string Seatid = "seatid";          //       varchar(20),
        public const string Seatname = "seatName";

        public const string State = "state";         //0：取消，1：已客满，2：未完成，3：已完成
        public const string YudingUserid = "yudingUserid";    //      varchar(20),
        public const string yudingUserName = "yudingUserName";    //      varchar(20),

        public const string HandleUserid = "handleUserid";     //     varchar(20),
        public const string HandleUserName = "handleUserName";     //     varchar(20),
        public const string HandleTime = "handleTime";       // varchar(20),
        public const string Beizhu = "beizhu";             //    varchar(512)

        /// <summary>
        /// Every value is stored as a string, personNum included. Seatid is stored here, but
        /// getValues never writes it.
        /// </summary>
        public static JsonData create(
            string name,
            string huiyuanCode,
            string tel,//from vip
            string personNum,
            string seatid,
            string yudingtime,
            string beizhu,
            string yudinguserid)
        {
            JsonData item = new JsonData();
            item[yudingInfo.Name] = name;
            item[yudingInfo.HuiyuanCode] = huiyuanCode;
            item[yudingInfo.Tel] = tel;//from vip
            item[yudingInfo.PersonNum] = personNum;
            item[yudingInfo.Seatid] = seatid;
            item[yudingInfo.YudingTime] = yudingtime;
            item[yudingInfo.Beizhu] = beizhu;
            item[yudingInfo.YudingUserid] = yudinguserid;

            return item;
        }
        //Name,huiyuanCode,Tel,PersonNum,CreateTime,YudingTime,state,Beizhu,YudingUserid,HandleUserid,HandleTime
        public static string getValues(JsonData _yuding, bool flag_isNew)
        {
            // Returns eleven quote-doubled values joined by ',' with no opening or closing quote,
            // so the caller must add the outer pair. For example, a'b, c, ..., k gives
            // a''b','c',...,'k.
            return  _yuding[Name].ToString().Replace("'", "''") + "','" +
                _yuding[HuiyuanCode].ToString().Replace("'", "''") + "','" +
                _yuding[Tel].ToString().Replace("'", "''") + "','" +
                _yuding[PersonNum].ToString().Replace("'", "''") + "','" +
                _yuding[CreateTime].ToString().Replace("'", "''") + "','" +
                _yuding[YudingTime].ToString().Replace("'", "''") + "','" +
                _yuding[State].ToString().Replace("'", "''") + "','" +
                _yuding[Beizhu].ToString().Replace("'", "''") + "','" +
                _yuding[YudingUserid].ToString().Replace("'", "''") + "','" +
                _yuding[HandleUserid].ToString().Replace("'", "''") + "','" +
                _yuding[HandleTime].ToString().Replace("'", "''");
        }
    }
}
