/*
 * Stores and looks up operator accounts in the operator table with Dapper, and each method opens
 * and disposes its own connection from DataBaseConfig. Insert and Update guard login-name
 * uniqueness with a count query and return -1 on a clash; otherwise they return the affected row
 * count. The two Get overloads return one matching row or null, one matching by name and password
 * together and the other by id. GetList returns all operators by ascending id.
 */
using System.Threading.Tasks;
using DORBENO.Model;
using System.Collections.Generic;
using System.Data;
using Dapper;
using System.Linq;

namespace DORBENO.Code
{
    public class OperatorRepository
    {
        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Insert(OperatorModel entity)
        {
            string existSql = "Select count(1) from operator where name=@Name";
            // The database sets time with NOW(); name, pwd, truename and role come from the
            // entity.
            string insertSql = @"INSERT INTO operator (name,pwd,truename,time,role) VALUES (@Name,@Pwd,@TrueName,NOW(),@Role)";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Only the login name is checked, so two operators with different real names still
                // cannot share a name.
                int count =await conn.QueryFirstAsync<int>(existSql, new { Name = entity.Name });
                if(count>0)
                {
                    return -1;
                }
                else
                    return await conn.ExecuteAsync(insertSql, entity);
            }
        }
        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public async Task<int> Update(OperatorModel entity)
        {
            // The row being updated is left out of the check, so saving an operator under its
            // unchanged name is allowed.
            string existSql = "Select count(1) from operator where name=@Name and id<>@Id";
            // Unlike insert, this writes time from the entity, so callers must carry the existing
            // value through or the stored time is replaced by whatever Time holds.
            string updateSql = @"Update operator set name=@Name,truename=@TrueName,pwd=@Pwd,time=@Time,role=@Role where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                int count = await conn.QueryFirstAsync<int>(existSql, entity);
                if (count > 0)
                {
                    return -1;
                }
                else
                    return await conn.ExecuteAsync(updateSql, entity);
            }
        }
        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<int> Delete(int id)
        {
            string deleteSql = @"Delete from operator where id=@Id";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // Returns the number of rows removed, which is 0 for an unknown id.
                return await conn.ExecuteAsync(deleteSql, new { Id = id });
            }
        }
        /// <summary>
        /// 查询用户
        /// </summary>
        /// <returns></returns>
        public async Task<List<OperatorModel>> GetList()
        {
            string selectSql = "SELECT id, name,truename,pwd,time,role from operator ORDER BY id ASC";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                return await Task.Run(()=>conn.Query<OperatorModel>(selectSql).ToList());
            }
        }
        /// <summary>
        /// 根据姓名和密码查询
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public async Task<OperatorModel> Get(string name,string pwd)
        {
            // Both name and pwd must equal the stored columns exactly as passed; no transformation
            // is applied to either value here.
            string selectSql = "SELECT id,name,pwd,truename,time,role FROM operator WHERE name=@name AND pwd=@pwd";
            using (IDbConnection conn = DataBaseConfig.GetSqlConnection())
            {
                // QueryFirstOrDefault gives null when nothing matches, so a failed match comes
                // back as null rather than as an exception.
                return await Task.Run(()=>conn.QueryFirstOrDefault<OperatorModel>(selectSql, new { name = name, pwd = pwd }));
            }
        }
        /// <summary>
        /// 根据编号查询
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<OperatorModel> Get(int id)
        {
            string selectSql = "SELECT id,name,pwd,truename,time,role FROM operator WHERE id=@Id";
            using(IDbConnection conn=DataBaseConfig.GetSqlConnection())
            {
                // Null when no operator has this id.
                return await Task.Run(()=>conn.QueryFirstOrDefault<OperatorModel>(selectSql, new{Id=id}));
            }
        }
    }
}
