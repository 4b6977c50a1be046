/*
 * Tests how program trees are stored and copied. A tree is serialised into Dis_db and read back
 * through a new Dis_db, as after a restart. Shape flattens a tree into one string, so a whole tree
 * compares in a single assert. Other tests check that a clone is a deep copy, that Find with
 * partial keys returns nothing for keys that have no rows, and that Del removes every row of its
 * key and nothing else.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
            // xUnit builds a new instance for each test, so every test gets its own empty
            // temporary store.
            Base.AppDataPath = Path.Combine(Path.GetTempPath(), "dis-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        }

        private static TreeListNode Program()
        {
            // The tree mixes value types: a double with its range and unit, an int, a
            // two-dimensional bool array and a disabled node.
            TreeListNode root = new TreeListNode("Root", "program");
            TreeListNode line = new TreeListNode("Line", "line");
            line.Nodes.Add(new TreeListNode("X", "x", (object)1.5, 3, 100.0, -100.0, "mm"));
            line.Nodes.Add(new TreeListNode("Cells", "cells", new bool[,] { { true, false } }) { Enabled = false });
            root.Nodes.Add(new TreeListNode("Init", "init", (object)3));
            root.Nodes.Add(line);
            return root;
        }

        private static string Shape(TreeListNode node)
        {
            // A bool[,] is listed cell by cell, because Convert.ToString would give only its type
            // name.
            string values = node.Value is bool[,] cells ? string.Join(",", cells.Cast<bool>()) : Convert.ToString(node.Value);
            return node.Name + "(" + values + "," + node.Enabled + ")[" + string.Join(";", node.Nodes.Select(Shape)) + "]";
        }

        [Fact]
        public void ProgramTreeStoredWithAddIsReadBackAfterRestart()
        {
            TreeListNode program = Program();
            new Dis_db("Dis", 0).Add(7, 1, 2, BinarySerializer.Serialize(program.ToSaveNode()));

            // A second Dis_db instance reads the row, so the data must come from the store rather
            // than from the first instance.
            List<Dis_row> rows = new Dis_db("Dis", 0).Find(7, 1, 2);

            TreeListNode loaded = new TreeListNode();
            loaded.FormSaveNode(BinarySerializer.Deserialize<SaveNode>(Assert.Single(rows).Command));
            // The stored values, the array and the disabled flag all come back as they were
            // stored.
            Assert.Equal("Root(,True)[Init(3,True)[];Line(,True)[X(1.5,True)[];Cells(True,False,False)[]]]", Shape(loaded));
        }

        [Fact]
        public void CloneIsIndependentOfTheOriginal()
        {
            TreeListNode program = Program();

            TreeListNode copy = (TreeListNode)program.Clone();
            // Both the changed value and the removed node stay out of the original, so the clone
            // shares neither nodes nor lists with it.
            copy.Nodes[1].Nodes[0].Value = 9.0;
            copy.Nodes.RemoveAt(0);

            Assert.Equal(Shape(Program()), Shape(program));
            Assert.Equal("Root(,True)[Line(,True)[X(9,True)[];Cells(True,False,False)[]]]", Shape(copy));
        }

        [Fact]
        public void FindOfProductWithoutRowsIsEmpty()
        {
            Dis_db db = new Dis_db("Dis", 0);
            db.Add(7, 1, 0, new byte[] { 1 });

            // Neither an unknown product nor an unknown group of a known product finds the stored
            // row.
            Assert.Empty(db.Find(8));
            Assert.Empty(db.Find(7, 2));
        }

        [Fact]
        public void DelRemovesOnlyRowsOfItsKeys()
        {
            Dis_db db = new Dis_db("Dis", 0);
            db.Add(7, 1, 0, new byte[] { 1 });
            db.Add(7, 1, 1, new byte[] { 2 });
            // Two rows share the key 7, 1, 1.
            db.Add(7, 1, 1, new byte[] { 3 });

            db.Del(7, 1, 1);

            // Del removed both rows of 7, 1, 1; the row of 7, 1, 0 remains.
            Assert.Equal(new byte[] { 1 }, Assert.Single(db.Find(7)).Command);
        }
    }
}
