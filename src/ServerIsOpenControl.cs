/// <summary>
/// Creates ServerIsOpenUI once, keeps it in _ui, and rebinds its scene references on each
/// Initialize.
/// </summary>
public class ServerIsOpenControl : UIBase
{
	public override void Initialize()
	{
		if (this._ui == null)
		{
			this._ui = new ServerIsOpenUI();
		}
		this._ui.Initialize();
	}

	public override void Uninitialize()
	{
		base.Uninitialize();
	}

	public ServerIsOpenUI _ui;
}
