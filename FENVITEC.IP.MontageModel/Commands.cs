/*
 * Undoable edits of a montage's shapes, run through TCommandManager, which executes each command,
 * pushes it for Undo and raises CommandExecuted. Commands that change a surface's list of shapes
 * (delete, group and the z-order ones) derive from TSurfaceOrderCommand. It saves the list in
 * Execute and puts the whole list back on Undo. The other commands undo by applying the reverse of
 * what they did: negated offsets, the inverse turn, saved points, or removing what they added.
 * Most commands copy the selection into an array when built, so later selection changes don't
 * alter what they act on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace FENVITEC.IP.MontageModel
{
    /// <summary>An edit of a montage that can be taken back.</summary>
    public interface ICommand
    {
        string Name { get; }

        void Execute();

        /// <summary>
        /// Must follow Execute: the commands here record in Execute what Undo needs, such as a
        /// saved order, offsets or a centre.
        /// </summary>
        void Undo();
    }

    public abstract class TCommandBase : ICommand
    {
        protected TCommandBase(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public abstract void Execute();

        public abstract void Undo();
    }

    /// <summary>Runs commands and takes them back, the last run first.</summary>
    public class TCommandManager
    {
        /// <summary>
        /// Commands already run, the last on top; Undo pops them, so each is taken back at most
        /// once.
        /// </summary>
        private readonly Stack<ICommand> FDone = new Stack<ICommand>();

        public event EventHandler CommandExecuted;

        public void ExecuteCommand(ICommand command)
        {
            // Execute runs before the push, so a command that throws is not kept and
            // CommandExecuted is not raised.
            command.Execute();
            FDone.Push(command);
            if (CommandExecuted != null)
                CommandExecuted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Does nothing on an empty stack and raises no event.
        /// </summary>
        public void Undo()
        {
            if (FDone.Count > 0)
                FDone.Pop().Undo();
        }

        /// <summary>The name of the command Undo takes back; empty when there is none.</summary>
        public string NextUndoCommandName()
        {
            return FDone.Count > 0 ? FDone.Peek().Name : string.Empty;
        }

        public void Clear()
        {
            // Forgets every command, so nothing run before this call can be taken back.
            FDone.Clear();
        }
    }

    /// <summary>
    /// How shapes are lined up: by an edge or centre of the selection, or centred on the page
    /// (the Space values, horizontally or vertically).
    /// </summary>
    public enum TAlign
    {
        atLeft,
        atRight,
        atTop,
        atBottom,
        atCenterHorizontal,
        atCenterVertical,
        /// <summary>
        /// Both Space values move the whole selection by one shared offset; see
        /// TAlignShapesCommand.OffsetOf.
        /// </summary>
        atSpaceHorizontal,
        atSpaceVertical
    }

    public enum TGroupAction
    {
        GroupSelection,
        UnGroupSelection
    }

    /// <summary>A command that changes which shapes a surface holds or their order, and is undone by restoring them.</summary>
    public abstract class TSurfaceOrderCommand : TCommandBase
    {
        /// <summary>
        /// The very collection the command changed, so Undo refills it in place.
        /// </summary>
        private TShapeCollection FOrder;
        private TShape[] FSaved;

        protected TSurfaceOrderCommand(string name) : base(name)
        {
        }

        /// <summary>
        /// Must be called in Execute before any change; it keeps the collection and an array copy
        /// of its order.
        /// </summary>
        protected void Keep(TShapeCollection order)
        {
            FOrder = order;
            FSaved = order.ToArray();
        }

        public override void Undo()
        {
            // Clearing and re-adding the saved shapes returns deleted, grouped or reordered shapes
            // to their old places, and a group added by grouping drops out.
            FOrder.Clear();
            foreach (TShape shape in FSaved)
                FOrder.Add(shape);
        }
    }

    public class TAddShapesCommand : TCommandBase
    {
        private readonly TShape[] FShapes;
        private readonly TDrawingSurface FSurface;

        public TAddShapesCommand(TShape shape, TDrawingSurface surface) : this(new[] { shape }, surface)
        {
        }

        public TAddShapesCommand(TShapeCollection shapes, TDrawingSurface surface) : this(shapes.ToArray(), surface)
        {
        }

        /// <summary>
        /// Both public constructors pass a fresh array, so later changes to a TShapeCollection
        /// given to them don't change the command.
        /// </summary>
        private TAddShapesCommand(TShape[] shapes, TDrawingSurface surface) : base("Add")
        {
            FShapes = shapes;
            FSurface = surface;
        }

        public override void Execute()
        {
            foreach (TShape shape in FShapes)
                FSurface.Shapes.Add(shape);
        }

        /// <summary>
        /// Removes the same shapes, wherever they have moved in the order since.
        /// </summary>
        public override void Undo()
        {
            foreach (TShape shape in FShapes)
                FSurface.Shapes.Remove(shape);
        }
    }

    /// <summary>
    /// Undone through TSurfaceOrderCommand, which puts each deleted shape back at its old place in
    /// the order.
    /// </summary>
    public class TDeleteShapesCommand : TSurfaceOrderCommand
    {
        private readonly TShape[] FShapes;
        private readonly TDrawingSurface FSurface;

        public TDeleteShapesCommand(TShapeCollection shapes, TDrawingSurface surface) : base("Delete")
        {
            FShapes = shapes.ToArray();
            FSurface = surface;
        }

        public override void Execute()
        {
            // The order is saved on each Execute, right before the shapes leave it.
            Keep(FSurface.Shapes);
            foreach (TShape shape in FShapes)
                FSurface.Shapes.Remove(shape);
        }
    }

    /// <summary>Moves shapes by an offset in millimetres.</summary>
    public class TMoveShapesCommand : TCommandBase
    {
        private readonly TShape[] FShapes;
        private readonly PointF FOffset;

        public TMoveShapesCommand(TShapeCollection shapes, PointF offset) : base("Move")
        {
            FShapes = shapes.ToArray();
            FOffset = offset;
        }

        public override void Execute()
        {
            foreach (TShape shape in FShapes)
                shape.MoveBy(FOffset);
        }

        /// <summary>
        /// Moves back by the negated offset: (5, -2) is undone by (-5, 2).
        /// </summary>
        public override void Undo()
        {
            foreach (TShape shape in FShapes)
                shape.MoveBy(new PointF(-FOffset.X, -FOffset.Y));
        }
    }

    /// <summary>Moves the vertex of the shape that its last hit test picked.</summary>
    public class TMoveVertexCommand : TCommandBase
    {
        private readonly TShape FShape;
        private readonly PointF FOffset;
        private PointF[] FSaved;

        public TMoveVertexCommand(TShape shape, PointF offset) : base("Move Point")
        {
            FShape = shape;
            FOffset = offset;
        }

        public override void Execute()
        {
            // Kept before the move so Undo can restore all the points, not only the one moved.
            FSaved = FShape.Points;
            FShape.MoveSelectedVertexBy(FOffset);
        }

        public override void Undo()
        {
            FShape.SetPoints(FSaved);
        }
    }

    /// <summary>
    /// Lines up shapes only by moving them, so it needs no saved order.
    /// </summary>
    public class TAlignShapesCommand : TCommandBase
    {
        private readonly TShape[] FShapes;
        private readonly TAlign FAlign;
        private PointF[] FOffsets;

        public TAlignShapesCommand(TShapeCollection shapes, TAlign align) : base("Align")
        {
            FShapes = shapes.ToArray();
            FAlign = align;
        }

        public override void Execute()
        {
            // Union of every shape's bounds, starting from the first shape's bounds.
            RectangleF all = RectangleF.Empty;
            foreach (TShape shape in FShapes)
                all = all.IsEmpty ? shape.Bounds : RectangleF.Union(all, shape.Bounds);
            // The page is the surface of the first shape that has one. Without any, the page
            // equals the union, and the Space cases give a zero offset.
            TDrawingSurface surface = FShapes.Select(s => s.DrawingSurface).FirstOrDefault(s => s != null);
            RectangleF page = surface != null ? surface.Bounds : all;
            // All offsets are found before any shape moves, so each is measured against the same
            // union; they are kept for Undo.
            FOffsets = FShapes.Select(s => OffsetOf(s.Bounds, all, page)).ToArray();
            for (int i = 0; i < FShapes.Length; i++)
                FShapes[i].MoveBy(FOffsets[i]);
        }

        private PointF OffsetOf(RectangleF r, RectangleF all, RectangleF page)
        {
            switch (FAlign)
            {
                // The edge cases move each shape so its edge meets the union's: union left 10 and
                // shape left 25 give an X offset of -15.
                case TAlign.atLeft:
                    return new PointF(all.Left - r.Left, 0);
                case TAlign.atRight:
                    return new PointF(all.Right - r.Right, 0);
                case TAlign.atTop:
                    return new PointF(0, all.Top - r.Top);
                case TAlign.atBottom:
                    return new PointF(0, all.Bottom - r.Bottom);
                // Centres meet: a union at X 10, width 40 has centre 30, and a shape at X 20,
                // width 10 has centre 25, so the shape moves by 5.
                case TAlign.atCenterHorizontal:
                    return new PointF(all.X + all.Width / 2 - (r.X + r.Width / 2), 0);
                case TAlign.atCenterVertical:
                    return new PointF(0, all.Y + all.Height / 2 - (r.Y + r.Height / 2));
                // Every shape gets the same offset, which moves the union's centre onto the
                // page's: page X 0, width 210 and union centre 30 give 75.
                case TAlign.atSpaceHorizontal:
                    return new PointF(page.X + page.Width / 2 - (all.X + all.Width / 2), 0);
                // The default covers atSpaceVertical, the same as above along Y.
                default:
                    return new PointF(0, page.Y + page.Height / 2 - (all.Y + all.Height / 2));
            }
        }

        public override void Undo()
        {
            // Each shape moves back by its own recorded offset.
            for (int i = 0; i < FShapes.Length; i++)
                FShapes[i].MoveBy(new PointF(-FOffsets[i].X, -FOffsets[i].Y));
        }
    }

    /// <summary>Turns or mirrors shapes together about the centre of their bounds.</summary>
    public class TRotateFlipCommand : TCommandBase
    {
        private readonly TShapeCollection FShapes;
        private readonly RotateFlipType FType;
        /// <summary>
        /// Found in Execute and kept, so Undo turns back about the same point even though the
        /// bounds have changed.
        /// </summary>
        private PointF FCentre;

        public TRotateFlipCommand(TShapeCollection shapes, RotateFlipType type) : base("Rotate/Flip")
        {
            FShapes = shapes;
            FType = type;
        }

        public override void Execute()
        {
            // The pivot is the centre of the shapes' GetMaxBounds: bounds (0, 0, 40, 20) give (20,
            // 10).
            RectangleF bounds = FShapes.GetMaxBounds();
            FCentre = new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            foreach (TShape shape in FShapes)
                shape.RotateFlip(FType, FCentre);
        }

        public override void Undo()
        {
            // TShape.Inverse gives the opposite turn or mirror, applied about the stored centre.
            foreach (TShape shape in FShapes)
                shape.RotateFlip(TShape.Inverse(FType), FCentre);
        }
    }

    /// <summary>
    /// Groups the selected shapes into the group, which takes the place of the topmost of them,
    /// or puts the shapes of each selected group back in its place.
    /// </summary>
    public class TGroupShapesCommand : TSurfaceOrderCommand
    {
        private readonly TGroup FGroup;
        private readonly TShape[] FShapes;
        private readonly TGroupAction FAction;

        public TGroupShapesCommand(TGroup group, TShapeCollection shapes, TGroupAction action)
            : base(action == TGroupAction.GroupSelection ? "Group" : "Ungroup")
        {
            FGroup = group;
            FShapes = shapes.ToArray();
            FAction = action;
        }

        public override void Execute()
        {
            // The surface comes from the first shape that has one; with none, Execute changes
            // nothing.
            TDrawingSurface surface = FShapes.Select(s => s.DrawingSurface).FirstOrDefault(s => s != null);
            if (surface == null)
                return;
            TShapeCollection order = surface.Shapes;
            Keep(order);
            if (FAction == TGroupAction.GroupSelection)
            {
                // Index for the group once the shapes are removed. Selected shapes at 2, 5 and 7
                // give 7 - 3 + 1 = 5. That is where the shape after the topmost ends up once the
                // three leave, so the group takes the topmost's place.
                int at = FShapes.Max(s => order.IndexOf(s)) - FShapes.Length + 1;
                // The group is emptied first so it holds only this selection; shapes join it in
                // the selection array's order.
                FGroup.Shapes.Clear();
                foreach (TShape shape in FShapes)
                {
                    order.Remove(shape);
                    FGroup.Shapes.Add(shape);
                }
                order.Insert(at, FGroup);
            }
            else
            {
                // Only selected groups are taken apart, and other selected shapes stay as they
                // are. Each group's shapes go where it stood, in their own order: a group at 3
                // holding A and B puts A at 3 and B at 4.
                foreach (TGroup group in FShapes.OfType<TGroup>())
                {
                    int at = order.IndexOf(group);
                    order.RemoveAt(at);
                    foreach (TShape shape in group.Shapes)
                        order.Insert(at++, shape);
                }
            }
        }
    }

    /// <summary>Changes where shapes lie in the drawing order of all the shapes.</summary>
    public abstract class TZOrderCommand : TSurfaceOrderCommand
    {
        /// <summary>
        /// Copied at construction; FAll is the live order that Reorder changes and Undo restores.
        /// </summary>
        protected readonly TShape[] FSelected;
        protected readonly TShapeCollection FAll;

        protected TZOrderCommand(string name, TShapeCollection selected, TShapeCollection all) : base(name)
        {
            FSelected = selected.ToArray();
            FAll = all;
        }

        public override void Execute()
        {
            Keep(FAll);
            Reorder();
        }

        protected abstract void Reorder();

        /// <summary>Moves each selected shape one place, the one nearest the end it moves to first.</summary>
        protected void Step(int direction)
        {
            // Moving forward handles the highest index first, and moving back the lowest first.
            // That way the leading shape moves first and the next one can step past the same
            // neighbour.
            IEnumerable<TShape> order = direction > 0 ? FSelected.OrderByDescending(s => FAll.IndexOf(s)) : FSelected.OrderBy(s => FAll.IndexOf(s));
            foreach (TShape shape in order)
            {
                int at = FAll.IndexOf(shape);
                int to = at + direction;
                // Skips a move off either end or onto a selected shape. With [A, B, C, D] and B, C
                // selected, stepping forward gives [A, D, B, C]; with C, D selected, both already
                // sit at the end and stay put.
                if (to < 0 || to >= FAll.Count || FSelected.Contains(FAll[to]))
                    continue;
                FAll.RemoveAt(at);
                FAll.Insert(to, shape);
            }
        }
    }

    /// <summary>Puts the selected shapes on top of all the others.</summary>
    public class TFrontZOrderCommand : TZOrderCommand
    {
        public TFrontZOrderCommand(TShapeCollection selected, TShapeCollection all) : base("Bring to Front", selected, all)
        {
        }

        protected override void Reorder()
        {
            // Ascending index order, each shape moved to the end, keeps the selection's relative
            // order: [A, B, C, D] with A and C selected gives [B, D, A, C].
            foreach (TShape shape in FSelected.OrderBy(s => FAll.IndexOf(s)))
            {
                FAll.Remove(shape);
                FAll.Add(shape);
            }
        }
    }

    /// <summary>Puts the selected shapes beneath all the others.</summary>
    public class TBackZOrderCommand : TZOrderCommand
    {
        public TBackZOrderCommand(TShapeCollection selected, TShapeCollection all) : base("Send to Back", selected, all)
        {
        }

        protected override void Reorder()
        {
            // Each next selected shape goes just after the one before it, keeping the selection's
            // relative order at the start: [A, B, C, D] with B and D selected gives [B, D, A, C].
            int at = 0;
            foreach (TShape shape in FSelected.OrderBy(s => FAll.IndexOf(s)))
            {
                FAll.Remove(shape);
                FAll.Insert(at++, shape);
            }
        }
    }

    /// <summary>
    /// Moves each selected shape one place toward the end of the order.
    /// </summary>
    public class TForwardZOrderCommand : TZOrderCommand
    {
        public TForwardZOrderCommand(TShapeCollection selected, TShapeCollection all) : base("Bring Forward", selected, all)
        {
        }

        protected override void Reorder()
        {
            Step(1);
        }
    }

    /// <summary>
    /// Moves each selected shape one place toward the start of the order.
    /// </summary>
    public class TBackwardZOrderCommand : TZOrderCommand
    {
        public TBackwardZOrderCommand(TShapeCollection selected, TShapeCollection all) : base("Send Backward", selected, all)
        {
        }

        protected override void Reorder()
        {
            Step(-1);
        }
    }
}
