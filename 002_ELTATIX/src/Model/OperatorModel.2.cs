using System;

namespace ELTATIX.Model
{
    public class OperatorModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string TrueName { get; set; }

        public string Pwd { get; set; }

        public DateTime Time { get; set; }

        public int Role { get; set; }

        /// <summary>
        /// Role 1 maps to an ordinary user. Any other value, including 0, is shown as admin.
        /// </summary>
        public string RoleName
        {
            get
            {
                if (Language != "en")
                {
                    if (Role != 1)
                    {
                        return "管理员";
                    }
                    return "普通用户";
                }
                if (Role != 1)
                {
                    return "Admin";
                }
                return "User";
            }
        }

        /// <summary>
        /// Only "en" gives English role names. Any other value gives Chinese.
        /// </summary>
        public string Language { get; set; } = "zh-Hans";
    }
}
