// Stand-in for the entity base class of the maker's repository library: rows get an identity
// when the repository stores them.
using System;

namespace Garretor.Entities
{
    [Serializable]
    public class Entity
    {
        public long Id { get; set; }
    }
}
