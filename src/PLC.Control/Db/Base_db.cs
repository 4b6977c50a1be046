using System.IO;
using Garretor.Entities;
using Garretor.Repositories;
using PLC.Control.Main;

namespace PLC.Control.Db
{
    /// <summary>
    /// One table of the program's data, kept by a repository in the file Name_ID.db under Base.AppDataPath.
    /// </summary>
    public class Base_db<T> where T : Entity
    {
        protected Repository _repository;

        public Base_db(string Name, byte ID)
        {
            _repository = new Repository(Path.Combine(Base.AppDataPath, Name + "_" + ID + ".db"));
        }

        public void Del(T Row)
        {
            _repository.DeleteAsync<T>(m => m.Id == Row.Id).Wait();
        }
    }
}
