/*
 * A generic brick pack behaviour that gives every brick placed through a subscribed gameplay
 * controller a new modifier of type T. Controllers are subscribed through SetGamePlayController,
 * and Stop unsubscribes all of them and forgets them.
 */
using System;
using System.Collections.Generic;

public class ApplyModifierBrickPackBehaviour<T>:BrickPackBehaviour, IGamePlayControllerInjectable where T:AbstractBrickModifier, new()
{
	// MEMBERS: ---------------------------------------------------------------

	private List<AbstractGamePlayController> _gamePlayControllers;

	// INIT: ------------------------------------------------------------------

	public ApplyModifierBrickPackBehaviour()
	{
		_gamePlayControllers = new List<AbstractGamePlayController>();
	}

	// implements 'BrickPackBehaviour' behaviour: -----------------------------

	public override void Stop()
	{
		foreach(AbstractGamePlayController gamePlayController in _gamePlayControllers)
		{
			gamePlayController.placeBrick -= _HandleBrickPlaced;
		}

		_gamePlayControllers.Clear();
	}

	// HANDLERS / API: --------------------------------------------------------

	public void SetGamePlayController(AbstractGamePlayController gamePlayController)
	{
		// The Contains check stops a controller from being subscribed twice, which would otherwise
		// apply two modifiers to each placed brick.
		if(!_gamePlayControllers.Contains(gamePlayController))
		{
			gamePlayController.placeBrick += _HandleBrickPlaced;
			_gamePlayControllers.Add(gamePlayController);
		}
	}

	private void _HandleBrickPlaced(Brick brick)
	{
		// The new() constraint lets each placed brick get its own T instance, so no modifier is
		// shared between bricks.
		brick.ApplyModifier(new T());
	}
}
