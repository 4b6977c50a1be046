/*
 * Dispensing rows are stored and read through an async repository, and each call is blocked on
 * with Wait or Result, so every method here runs synchronously on the caller's thread. Rows are
 * addressed by ProductID, then PathNum, then SubPathNum, and the Del and Find overloads narrow
 * their filter by adding one key at a time.
 */
using System.Collections.Generic;
using System.Linq;
using Garretor.Repositories;
using PLC.Control.Db;

namespace PLC.Dispensing.Main
{
    public class Dis_db : Base_db<Dis_row>
    {
        public Dis_db(string Name, byte ID) : base(Name, ID) { }

        public void AddRange(List<Dis_row> Rows)
        {
            // Blocks until the whole batch is inserted; a failed insert surfaces from Wait as an
            // AggregateException.
            _repository.InsertManyAsync(Rows).Wait();
        }

        public void Add(long ProductID, uint PathNum, int SubPathNum, byte[] Command)
        {
            var row = new Dis_row() { ProductID = ProductID, PathNum = PathNum, SubPathNum = SubPathNum, Command = Command };
            _repository.InsertAsync(row).Wait(); ;
        }

        public void UpdataAll(Dis_row Row)
        {
            _repository.UpdateAsync(Row).Wait(); ;
        }

        /// <summary>
        /// Deletes every row matching all three keys; the shorter overloads below widen the match,
        /// so Del(5) removes all paths and sub-paths of product 5.
        /// </summary>
        public void Del(long ProductID, uint PathNum, int SubPathNum)
        {
            _repository.DeleteAsync<Dis_row>(a => a.ProductID == ProductID && a.PathNum == PathNum && a.SubPathNum == SubPathNum).Wait();
        }

        public void Del(long ProductID, uint PathNum)
        {
            _repository.DeleteAsync<Dis_row>(a => a.ProductID == ProductID && a.PathNum == PathNum).Wait();
        }

        public void Del(long ProductID)
        {
            _repository.DeleteAsync<Dis_row>(a => a.ProductID == ProductID).Wait();
        }

        public List<Dis_row> Find(long ProductID, uint PathNum, int SubPathNum)
        {
            // Capped at 50 rows. The ProductID ordering has no effect, since
            // all matches share one key.
            return _repository.GetListAsync<Dis_row>(a => a.ProductID == ProductID && a.PathNum == PathNum && a.SubPathNum == SubPathNum, 0, 50, false)
                .Result.Item1.OrderBy(a => a.ProductID).ToList();
        }

        public List<Dis_row> Find(long ProductID, uint PathNum)
        {
            // Passing 0 and int.MaxValue as the paging arguments returns all matches for the path.
            return _repository.GetListAsync<Dis_row>(a => a.ProductID == ProductID && a.PathNum == PathNum, 0, int.MaxValue, false)
               .Result.Item1.OrderBy(a => a.ProductID).ToList();
        }

        public List<Dis_row> Find(long ProductID)
        {
            // All matches are fetched. The
            // OrderBy then sorts by ProductID, which every row here already shares, so it does not
            // reorder them.
            return _repository.GetListAsync<Dis_row>(a => a.ProductID == ProductID, 0, int.MaxValue, false)
                .Result.Item1.OrderBy(a => a.ProductID).ToList();
        }
    }
}
