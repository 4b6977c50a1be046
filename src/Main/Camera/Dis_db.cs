/*
 * Stores dispensing trajectory rows through the repository inherited from Base_db. Each row is
 * keyed by product ID, path number and sub-path number, and carries a command byte array. Every
 * method blocks on the repository's async call with Wait or Result, so callers run synchronously.
 * The Del and Find overloads follow one pattern: each drops a trailing key, widening the match
 * from a sub-path to a path to a whole product.
 */
using PLC.Control.Db;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace PLC.Dispensing.Main.Camera
{
    public class Dis_db : Base_db<Dis_row>
    {
        public Dis_db(string Name, byte ID) : base(Name, ID) { }
        public void AddRange(List<Dis_row> Rows)
        {
            // All rows go to the repository in one InsertManyAsync call, not one Add per row.
            _repository.InsertManyAsync(Rows).Wait();
        }
        public void Add(long ProductID, uint PathNum, int SubPathNum, byte[] Command)
        {
            var Row = new Dis_row()
            {
                ProductID = ProductID,
                PathNum = PathNum,
                SubPathNum = SubPathNum,
                Command = Command
            };
            _repository.InsertAsync(Row).Wait();
        }
        public void UpdataAll(Dis_row Row)
        {
            // The whole row object is handed to UpdateAsync, and no key is passed separately.
            _repository.UpdateAsync(Row).Wait();
        }
        public void Del(long ProductID, uint PathNum, int SubPathNum)
        {
            // Every stored row with this product, path and sub-path triple is removed.
            _repository.DeleteAsync<Dis_row>((a) => a.ProductID == ProductID && a.PathNum == PathNum && a.SubPathNum == SubPathNum).Wait();
        }
        /// <summary>
        /// 删除该路径的所有轨迹数据
        /// </summary>
        public void Del(long ProductID, uint PathNum)
        {
            _repository.DeleteAsync<Dis_row>((a) => a.ProductID == ProductID && a.PathNum == PathNum).Wait();
        }
        /// <summary>
        /// 删除所有的轨迹数据
        /// </summary>
        public void Del(long ProductID)
        {
            _repository.DeleteAsync<Dis_row>((a) => a.ProductID == ProductID).Wait();
        }
        public List<Dis_row> Find(long ProductID, uint PathNum, int SubPathNum)
        {
            // This overload passes 50 where the wider overloads pass int.MaxValue. Item1 takes the
            // row list from the returned tuple. The filter fixes ProductID, so the stable OrderBy
            // keeps the repository's order.
            return _repository.GetListAsync<Dis_row>((a) => a.ProductID == ProductID && a.PathNum == PathNum && a.SubPathNum == SubPathNum, 0, 50, false).Result.Item1.OrderBy(a => a.ProductID).ToList();
        }
        /// <summary>
        /// 获取所有的子路径
        /// </summary>
        public List<Dis_row> Find(long ProductID, uint PathNum)
        {
            return _repository.GetListAsync<Dis_row>((a) => a.ProductID == ProductID && a.PathNum == PathNum, 0, int.MaxValue, false).Result.Item1.OrderBy(a => a.ProductID).ToList();
        }
        /// <summary>
        /// 获取所有的子路径
        /// </summary>
        public List<Dis_row> Find(long ProductID)
        {
            return _repository.GetListAsync<Dis_row>((a) => a.ProductID == ProductID, 0, int.MaxValue, false).Result.Item1.OrderBy(a => a.ProductID).ToList();
        }
    }
}
