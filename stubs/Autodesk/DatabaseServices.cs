// Stand-in for the CAD program's managed API, namespace Autodesk.AutoCAD.DatabaseServices: a
// drawing held in memory, its transactions, and the four kinds of entity that a table is drawn
// with. Only the members the plug-in calls, and Database.Add and Polyline.AddVertex for the host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Database
    {
        internal readonly List<DBObject> Objects = new List<DBObject>();

        public string Filename { get; set; }

        public TransactionManager TransactionManager => new TransactionManager(this);

        /// <summary>
        /// Puts an object into the drawing, as the CAD program does when it opens a file.
        /// </summary>
        public ObjectId Add(DBObject obj)
        {
            Objects.Add(obj);
            return new ObjectId(Objects.Count - 1);
        }
    }

    public class TransactionManager
    {
        readonly Database m_database;

        internal TransactionManager(Database database)
        {
            m_database = database;
        }

        public Transaction StartTransaction() => new Transaction(m_database);
    }

    public class Transaction : IDisposable
    {
        readonly Database m_database;

        internal Transaction(Database database)
        {
            m_database = database;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode) => m_database.Objects[id.Index];

        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }

    public struct ObjectId
    {
        internal ObjectId(int index)
        {
            Index = index;
        }

        internal int Index { get; }
    }

    public enum OpenMode { ForRead, ForWrite }

    public class DBObject
    {
        /// <summary>
        /// A copy that belongs to no drawing.
        /// </summary>
        public virtual object Clone() => MemberwiseClone();
    }

    public class Entity : DBObject
    {
        /// <summary>
        /// The plug-in asks the extents of texts only, so only texts measure theirs.
        /// </summary>
        public virtual Extents3d GeometricExtents => throw new NotSupportedException("The stand-in measures the extents of texts only.");

        /// <summary>
        /// A text's extents: from its insertion point, one height high and one height wide a
        /// character.
        /// </summary>
        internal static Extents3d TextExtents(Point3d at, double height, string text)
        {
            return new Extents3d(at, new Point3d(at.X + height * text.Length, at.Y + height, at.Z));
        }
    }

    public struct Extents3d
    {
        public Extents3d(Point3d min, Point3d max)
        {
            MinPoint = min;
            MaxPoint = max;
        }

        public Point3d MinPoint { get; }
        public Point3d MaxPoint { get; }
    }

    public class Line : Entity
    {
        public Line(Point3d start, Point3d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
    }

    public class Polyline : Entity
    {
        readonly List<Point2d> m_vertices = new List<Point2d>();

        public bool Closed { get; set; }

        public int NumberOfVertices => m_vertices.Count;

        public void AddVertex(Point2d point)
        {
            m_vertices.Add(point);
        }

        public override object Clone()
        {
            Polyline copy = new Polyline { Closed = Closed };
            copy.m_vertices.AddRange(m_vertices);
            return copy;
        }

        public Point3d GetPoint3dAt(int index) => new Point3d(m_vertices[index].X, m_vertices[index].Y, 0);
    }

    public class DBText : Entity
    {
        public Point3d Position { get; set; }
        public double Height { get; set; }
        public string TextString { get; set; }

        public override Extents3d GeometricExtents => TextExtents(Position, Height, TextString);
    }

    public class MText : Entity
    {
        public Point3d Location { get; set; }
        public double TextHeight { get; set; }
        public string Contents { get; set; }

        public override Extents3d GeometricExtents => TextExtents(Location, TextHeight, Contents);
    }

    /// <summary>
    /// The running CAD program's services; here, the root of its registry key.
    /// </summary>
    public class HostApplicationServices
    {
        public static HostApplicationServices Current { get; } = new HostApplicationServices();

        public string RegistryProductRootKey => @"Software\CAD stand-in\R1";
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = typeCode;
            Value = value;
        }

        public int TypeCode { get; }
        public object Value { get; }
    }

    /// <summary>
    /// The DXF group codes the selection filter uses: -4 an operator, 0 an entity's type.
    /// </summary>
    public enum DxfCode { Operator = -4, Start = 0 }
}
