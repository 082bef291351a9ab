/*
 * Plain data holder for one stat record: user id, name, phone, type, remark, src and machine id.
 */
namespace CydeTo.AnalysisService
{
   public class LsStatDetail
    {
       public int uid { get; set; }

       public string uname { get; set; }

       public string phone { get; set; }

       public string type { get; set; }

       public string remark { get; set; }

       public string src { get; set; }

       public string machine_id { get; set; }
    }
}
