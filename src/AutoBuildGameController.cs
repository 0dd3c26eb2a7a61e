/*
 * A local game controller whose GAME state is an AutoBuildGamePlayController driven by the given
 * AI behaviour, and which keeps no player stats.
 */
using System.Collections.Generic;

public class AutoBuildGameController : LocalGameController
{
    // MEMBERS: --------------------------------------------------------------------

    private AbstractAIBehavior _aiBehavior;

    // INIT: -----------------------------------------------------------------------

    public AutoBuildGameController(string id, AbstractAIBehavior aiBehavior, string gameType = null)
		: base(id, gameType)
	{
		_aiBehavior = aiBehavior;
    }

	protected override void _Init()
    {
        if (customStateControllers == null)
        {
			customStateControllers = new Dictionary<string, AbstractStateController>();
		}

        // The entry is added before base._Init runs. Dictionary.Add throws if a GAME key is
        // already present, for example when _Init runs twice on the same instance.
        customStateControllers.Add("GAME", new AutoBuildGamePlayController(_aiBehavior));

        base._Init();
    }

	protected override void _InitPlayerStats(int numPlayers) {
		// Keep list of players empty.
	}
}
