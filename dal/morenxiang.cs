/*
 * Maps a field key to a label. Each listed key returns "系统默认", and any other key, including null,
 * returns an empty string. No database access takes place.
 */
using System.Data.OleDb;
using System.Data.Odbc;
using DbHeapPer;
namespace dal
{
    public class morenxiang
    {
        public string fun_morenxiang(string name)
        {
            string tishi = "系统默认";
            switch (name)
            {
                // Every listed case only breaks, so tishi keeps its initial label. Adding a case
                // here makes that key return the label too.
                case "Pbirthday":
                    break;
                case "PEmailOne":
                    break;
                case "PEmailTwo":
                    break;
                case "PQQOne":
                    break;
                case "PQQTwo":
                    break;
                case "PMSNOne":
                    break;
                case "PMSNTwo":
                    break;
                case "Phomephone":
                    break;
                case "Pworkph1":
                    break;
                case "Pofficeph2":
                    break;
                case "PshoujiOne":
                    break;
                case "PshoujiTwo":
                    break;
                case "Pguanxi":
                    break;
                case "Pzhongyaoxing":
                    break;
                case "Pbumen":
                    break;
                case "Phangye":
                    break;
                case "Pguojia":
                    break;
                case "Pshengfen":
                    break;
                case "Pkehuaddress":
                    break;
                case "Plaiyuan":
                    break;
                case "Pchengshoudu":
                    break;
                case "Pxyjb":
                    break;
                case "Pzhaopian":
                    break;
                case "Pmingpian":
                    break;
                // Matching is case-sensitive, so a key that differs only in casing also lands here
                // and gets an empty string.
                default:
                    tishi = "";
                    break;
            }
            return tishi;
        }
    }
}
