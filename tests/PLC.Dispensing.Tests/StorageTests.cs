using System;
using System.Collections.Generic;
using System.IO;
using PLC.Control.Main;
using PLC.Data.SerializerTool;
using PLC.DispensingEx;
using Xunit;

namespace PLC.Dispensing.Tests
{
    public class StorageTests
    {
        public StorageTests()
        {
            Base.AppDataPath = Path.Combine(Path.GetTempPath(), "dis-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        }

        private static SaveNode Program()
        {
            SaveNode root = new SaveNode("Root", "program", null, true);
            SaveNode line = new SaveNode("Line", "line", null, true);
            line.Nodes.Add(new SaveNode("X", "x", 1.5, true));
            line.Nodes.Add(new SaveNode("Cells", "cells", new bool[,] { { true, false } }, false));
            root.Nodes.Add(new SaveNode("Init", "init", 3, true));
            root.Nodes.Add(line);
            return root;
        }

        [Fact]
        public void ProgramStoredWithAddIsFoundAgainAfterRestart()
        {
            new Dis_db("Dis", 0).Add(7, 1, 2, BinarySerializer.Serialize(Program()));

            List<Dis_row> rows = new Dis_db("Dis", 0).Find(7, 1, 2);

            Assert.Single(rows);
            SaveNode root = BinarySerializer.Deserialize<SaveNode>(rows[0].Command);
            Assert.Equal(new[] { "Init", "Line" }, root.Nodes.ConvertAll(n => n.Name));
            Assert.Equal(1.5, root.Nodes[1].Nodes[0].Value);
            Assert.False(((bool[,])root.Nodes[1].Nodes[1].Value)[0, 1]);
        }

        [Fact]
        public void FindOfProductWithoutRowsIsEmpty()
        {
            Dis_db db = new Dis_db("Dis", 0);
            db.Add(7, 1, 0, new byte[] { 1 });

            Assert.Empty(db.Find(8));
            Assert.Empty(db.Find(7, 2));
        }

        [Fact]
        public void DelRemovesOnlyRowsOfItsKeys()
        {
            Dis_db db = new Dis_db("Dis", 0);
            db.Add(7, 1, 0, new byte[] { 1 });
            db.Add(7, 1, 1, new byte[] { 2 });
            db.Add(7, 1, 1, new byte[] { 3 });

            db.Del(7, 1, 1);

            Assert.Equal(new byte[] { 1 }, Assert.Single(db.Find(7)).Command);
        }
    }
}
