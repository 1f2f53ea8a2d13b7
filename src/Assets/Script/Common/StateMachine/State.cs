/*
 * Declares the base state, whose lifecycle hooks are all empty virtual methods, so a subclass
 * overrides only the steps it needs.
 */
namespace Assets.Script.Common.StateMachine
{
    /// <summary>
    /// 状态基类。StateMachine在AddState时调用Create，RemoveState时调用Destory，
    /// 切换状态时先调用旧状态的Exit再调用新状态的Enter，每帧调用当前状态的Update。
    /// </summary>
    public class State
    {
        public virtual void Create()
        {
        }

        public virtual void Destory()
        {
        }

        public virtual void Enter()
        {
        }

        public virtual void Update()
        {
        }

        public virtual void Exit()
        {
        }
    }
}
