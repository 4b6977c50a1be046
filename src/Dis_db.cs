/*
 * Stores and fetches dispensing command rows through the repository inherited from Base_db, keyed
 * by product ID, path number and sub-path number. Every method starts an asynchronous repository
 * call and blocks on it with Wait or Result, so callers get synchronous behaviour and a failure
 * surfaces as an AggregateException. The Del and Find overloads share one filter that narrows step
 * by step: product alone, then product and path, then all three keys.
 */
using PLC.Control.Db;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace PLC.Dispensing
{
    public class Dis_db : Base_db<Dis_row>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dis_db(string Name, byte ID) : base(Name, ID)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRange(List<Dis_row> Rows)
        {
            _repository.InsertManyAsync(Rows).Wait();
        }
        /// <summary>
        /// Builds a single row from the three keys and the command bytes; members not set here keep
        /// their default values when inserted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(long ProductID, uint PathNum, int SubPathNum, byte[] Command)
        {

            Dis_row temp = new Dis_row()
            {
                ProductID = ProductID,
                PathNum = PathNum,
                SubPathNum = SubPathNum,
                Command = Command,
            };
            var ta = _repository.InsertAsync(temp);
            ta.Wait();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdataAll(Dis_row Row)
        {

            var ta = _repository.UpdateAsync(Row);
            ta.Wait();
        }
        /// <summary>
        /// Removes only rows that match all three keys; the overloads below drop every sub-path of
        /// a path, or every path of a product.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Del(long ProductID, uint PathNum, int SubPathNum)
        {
            var ta = _repository.DeleteAsync<Dis_row>(m => (m.ProductID == ProductID) && (m.PathNum == PathNum) && (m.SubPathNum == SubPathNum));
            ta.Wait();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Del(long ProductID, uint PathNum)
        {
            var ta = _repository.DeleteAsync<Dis_row>(m => (m.ProductID == ProductID) && (m.PathNum == PathNum));
            ta.Wait();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Del(long ProductID)
        {
            var ta = _repository.DeleteAsync<Dis_row>(m => (m.ProductID == ProductID));
            ta.Wait();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Dis_row> Find(long ProductID, uint PathNum, int SubPathNum)
        {
            // Item1 of the repository result holds the matching rows; because the filter fixes
            // ProductID, the stable OrderBy leaves them in the order the repository returned.
            var ta = _repository.GetListAsync<Dis_row>(m => (m.ProductID == ProductID) && (m.PathNum == PathNum) && (m.SubPathNum == SubPathNum)).Result.Item1.OrderBy(e => e.ProductID);
            return ta.ToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Dis_row> Find(long ProductID, uint PathNum)
        {
            var ta = _repository.GetListAsync<Dis_row>(m => (m.ProductID == ProductID) && (m.PathNum == PathNum)).Result.Item1.OrderBy(e => e.ProductID);
            return ta.ToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Dis_row> Find(long ProductID)
        {
            var ta = _repository.GetListAsync<Dis_row>(m => (m.ProductID == ProductID)).Result.Item1.OrderBy(e => e.ProductID);
            return ta.ToList();
        }
    }
}
