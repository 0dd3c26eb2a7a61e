/*
 * Builds an AI-driven game world. _Init creates and registers a floor and requests its world
 * object, then registers four state controllers under the keys INTRO, GAME, FINISH and BASK. The
 * GAME controller is built from the AI behaviour and brick spawn selection passed to the
 * constructor. It receives this controller's injections and forwards its world object requests to
 * _HandleWorldObjectRequest. Later injectables are passed on to that gameplay controller, and
 * physics ticks reach whichever AbstractGamePlayController is current.
 */
using UnityEngine;

public class AIGameController : AbstractGameController
{
	// MEMBERS: --------------------------------------------------------------------

	private AbstractAIBehavior _aiBehavior;
	private string[] _brickSpawnSelection;

    private AIGamePlayController _aiGamePlayController;

    // INIT: -----------------------------------------------------------------------

    public AIGameController(string id, AbstractAIBehavior aiBehavior, string[] brickSpawnSelection) : base(id)
	{
        _aiBehavior = aiBehavior;
		_brickSpawnSelection = brickSpawnSelection;
	}

    protected override void _Init()
    {
        _gameWorldContainer.name = "AI GameWorld " + _aiBehavior.GetType();

        Floor floor = _floorFactory.CreateFloor(_brickContainer);

        _RegisterInitableWorldObject(floor);

        Vector3 floorWorldPosition = _gameWorldContainer.transform.TransformPoint(Vector3.zero);
        // The floor is placed at the world position of the container's local origin, on the
        // container's own layer.
        RequestWorldObject(floor, _floorFactory.resourceName, floorWorldPosition, _gameWorldContainer.layer, -2);

        _tower.floor = floor;

        AddStateController("INTRO", new GameIntroController());

        _aiGamePlayController = new AIGamePlayController(_aiBehavior, _brickSpawnSelection);

        // The gameplay controller receives this controller's dependencies before its request event
        // is hooked up and before it is registered under GAME.
        InjectionUtil.Inject(this, _aiGamePlayController);

        _aiGamePlayController.worldObjectRequest += _HandleWorldObjectRequest;

        AddStateController("GAME", _aiGamePlayController);

		GameFinishController finishController = new GameFinishController(true, true, true);

	    InjectionUtil.Inject(this, finishController);

        AddStateController("FINISH", finishController);

		GameBaskController baskController = new GameBaskController(true);

	    InjectionUtil.Inject(this, baskController);
	    // The game only finishes through this event, which fires when the bask state is done.
	    baskController.baskFinished += _HandleGameFinished;

        AddStateController("BASK", baskController);
    }

    protected override void _FixedUpdate()
    {
        if (_currentStateController is AbstractGamePlayController)
        {
            // Fixed update of physics is necessary for the behaviors that simulate human touch-screen input.
            ((AbstractGamePlayController)_currentStateController).FixedUpdate();
        }
    }

    // PROTECTED -------------------------------------------------------------------

    protected override void _Inject(IInjectable injectable)
    {
        // Until _Init has built the gameplay controller, injectables passed here are dropped.
        if (_aiGamePlayController != null)
        {
            _aiGamePlayController.Inject(injectable);
        }
    }

    protected override void _HandleBrickSpawned(Brick brick)
    {
        // Spawned bricks go straight to _OnBrickSpawned with no extra handling.
        _OnBrickSpawned(brick);
    }
}
