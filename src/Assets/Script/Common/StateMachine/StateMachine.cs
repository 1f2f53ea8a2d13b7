/*
 * Keeps one State per type name and tracks a single current state. AddState creates, registers and
 * initialises a state before ChangeState can find it by name. ChangeState exits the old state and
 * enters the new one, and Update forwards each tick to whichever state is current.
 */
using System.Collections.Generic;

namespace Assets.Script.Common.StateMachine
{
    /// <summary>
    /// 状态机。状态以类名（即各状态的StateName）注册和查找。
    /// </summary>
    public class StateMachine
    {
        private Dictionary<string, State> _states = new Dictionary<string, State>();

        private State _currentState;

        public T AddState<T>() where T : State, new()
        {
            T state = new T();
            // Adding a second state of the same type replaces the dictionary entry, and Destory is
            // not called on the replaced state.
            _states[typeof(T).Name] = state;
            state.Create();
            return state;
        }

        public void RemoveState<T>() where T : State
        {
            State state = FindState(typeof(T).Name);
            if (state != null)
            {
                state.Destory();
                _states.Remove(typeof(T).Name);
            }
        }

        /// <summary>
        /// Exits the current state and enters the named one. The new state is current before its
        /// Enter runs, so an Enter that changes state again (SchedulePlatformState) ends there.
        /// </summary>
        public void ChangeState(string name)
        {
            if (_currentState != null)
            {
                _currentState.Exit();
            }
            // The old state has already exited, so an unregistered name leaves no current state
            // and Update does nothing until a later change.
            _currentState = FindState(name);
            if (_currentState != null)
            {
                _currentState.Enter();
            }
        }

        public void SetCurrentState(string name)
        {
            ChangeState(name);
        }

        public State CurrentState()
        {
            return _currentState;
        }

        public State FindState(string name)
        {
            State state;
            // A missing name leaves state null, so callers get null rather than an exception.
            _states.TryGetValue(name, out state);
            return state;
        }

        public void Update()
        {
            if (_currentState != null)
            {
                _currentState.Update();
            }
        }
    }
}
