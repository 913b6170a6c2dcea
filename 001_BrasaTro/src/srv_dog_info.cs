/*
 * Parses a fixed-layout string into three limits: characters 0–1 give client_max, characters 2–3
 * give garden_max, and characters 4–7, converted through Basicfs, give room_max.
 */
using System.Text;

namespace BrasaTro
{
    /// <summary>
    /// 公司注册信息管理类
    /// </summary>
    public class srv_dog_info//客户端个数，花园个数，房间个数
    {
        public int client_max = 0;  //客户端数
        public int garden_max = 0;  //花园数
        public int room_max = 0;    //房间数
        public srv_dog_info()
        {

        }
        //初始化服务器节点信息
        public void init_srv_dog_info(string s_other_info)
        {
            try
            {
                // Each field falls back on its own: a short or null string or non-numeric text
                // gives 2, 1 and 200. For example, "05" alone gives client 5, garden 1 and room
                // 200.
                client_max = int.Parse(s_other_info.Substring(0, 2));
            }
            catch
            {
                client_max = 2;
            }
            try
            {
                garden_max = int.Parse(s_other_info.Substring(2,2));
            }
            catch
            {
                garden_max = 1;
            }
            try
            {
                room_max = Basicfs.bytestoint(Basicfs.GetBytes(s_other_info.Substring(4, 4)));
            }
            catch
            {
                room_max = 200;
            }
        }
        
    }
}
