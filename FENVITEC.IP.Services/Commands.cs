using System.Collections.Generic;

namespace FENVITEC.IP.Services.Commands
{
    /// <summary>
    /// An edit that can be done and undone. A command history runs it only while
    /// ExecutionAllowed holds.
    /// </summary>
    public abstract class TCommand
    {
        public abstract string ExecuteDescription { get; }

        public abstract string UndoDescription { get; }

        public virtual bool ExecutionAllowed()
        {
            return true;
        }

        public abstract void Execute();

        public abstract void Undo();
    }

    /// <summary>Tells a view how many steps can be undone and redone, and what the next ones are.</summary>
    public delegate void TCommandHistoryStepUpdate(int undoStepCount, int redoStepCount, string undoFirstDescription, string redoFirstDescription, bool cleared);

    /// <summary>
    /// The commands a view has run, for undo and redo. Running a new command drops the steps
    /// that were undone.
    /// </summary>
    public class TCommandHistory
    {
        private readonly Stack<TCommand> undoSteps = new Stack<TCommand>();
        private readonly Stack<TCommand> redoSteps = new Stack<TCommand>();

        public event TCommandHistoryStepUpdate StepUpdateCallBack;

        public int UndoCount { get { return undoSteps.Count; } }

        public int RedoCount { get { return redoSteps.Count; } }

        /// <summary>Runs the command and keeps it for undo; a command that is not allowed is dropped.</summary>
        public void ExecuteCommand(TCommand command)
        {
            if (!command.ExecutionAllowed())
                return;
            command.Execute();
            undoSteps.Push(command);
            redoSteps.Clear();
            Notify(false);
        }

        public void Undo()
        {
            if (undoSteps.Count == 0)
                return;
            TCommand command = undoSteps.Pop();
            command.Undo();
            redoSteps.Push(command);
            Notify(false);
        }

        public void Redo()
        {
            if (redoSteps.Count == 0)
                return;
            TCommand command = redoSteps.Pop();
            command.Execute();
            undoSteps.Push(command);
            Notify(false);
        }

        public void Clear()
        {
            undoSteps.Clear();
            redoSteps.Clear();
            Notify(true);
        }

        private void Notify(bool cleared)
        {
            if (StepUpdateCallBack != null)
                StepUpdateCallBack(undoSteps.Count, redoSteps.Count,
                    undoSteps.Count > 0 ? undoSteps.Peek().UndoDescription : "",
                    redoSteps.Count > 0 ? redoSteps.Peek().ExecuteDescription : "", cleared);
        }
    }
}
