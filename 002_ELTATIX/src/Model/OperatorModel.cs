/*
 * Holds an operator account with its language code and numeric role.
 */
using System;

namespace ELTATIX.Model
{
    public class OperatorModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string TrueName { get; set; }
        public string Pwd { get; set; }

        public string Language { get; set; } = "zh-Hans";
        public DateTime Time { get; set; }
        public int Role { get; set; }

        public string RoleName 
        {
            get 
            { 
                // Role 1 gives the ordinary-user text and any other value gives admin, in English
                // only when Language is exactly "en"; the default "zh-Hans" gives Chinese.
                return Language == "en" ? ( Role == 1 ? "User" : "Admin" ) : (Role == 1 ? "普通用户":"管理员") ; 
            }
        }
    }
}
