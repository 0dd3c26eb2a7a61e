/*
 * Shows a galaxy backdrop for the galaxy brick pack. The galaxy, its update handler, star list and
 * background material are static, so they are shared across instances and the BRICK_PACK_GALAXY
 * resource is built only once. The per-frame update scrolls the background texture and makes a
 * random star twirl every 2 to 6 seconds. Stop unsubscribes, destroys the galaxy and drops the
 * stars.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class GalaxyBrickPackBehaviour : BrickPackBehaviour
{
	// MEMBERS: ---------------------------------------------------------------

	private static Vector2 _GALAXY_SCROLL_SPEED = new Vector2(0.05f, -0.07f);
	private static GameObject _galaxy;
	private static UpdateHandler _updateHandler;
	private static List<Star> _stars;
	private	static Material _galaxyBackgroundMaterial;

	private Vector2 _textureOffset;
	private float _timeUntilTwirl;

	// INIT: ------------------------------------------------------------------

	public GalaxyBrickPackBehaviour() {}

	// implements 'BrickPackBehaviour' behaviour: -----------------------------

	public override void Start()
	{
        // If a galaxy already exists, Start does nothing, so only the instance that built it has
        // _HandleUpdate subscribed and its material registered.
        if (_galaxy == null)
        {
            _stars = new List<Star>();
            _galaxy = ResourceManager.instance.InstantiateByName("BRICK_PACK_GALAXY");

            // Hide the background until we are done setting up:
            Vector3 position = _galaxy.transform.position;
            // The saved position is restored at the end of this block.
            _galaxy.transform.position = new Vector3(-1000f, 0f);

            _textureOffset = new Vector2();
            
            _galaxyBackgroundMaterial = WBTools.FindChildByName(_galaxy, "Background").GetComponent<Renderer>().material;

            // The material is registered under this instance so that
            // MaterialUtil.CleanupMaterials(this) in Stop can release it.
            MaterialUtil.AddMaterial(this, _galaxyBackgroundMaterial);

            _updateHandler = _galaxy.AddComponent<UpdateHandler>();
            _updateHandler.update += _HandleUpdate;

            var starsParent = WBTools.FindChildByName(_galaxy, "Stars");

            // Every child of the Stars object becomes one Star.
            foreach (Transform child in starsParent.transform)
            {
                Star star = new Star(child.gameObject, false);
                _stars.Add(star);
            }

            _galaxy.transform.position = position;
        }
	}

	public override void Stop()
	{
		if(_updateHandler != null)
		{
			_updateHandler.update -= _HandleUpdate;
		}

		if(_galaxy != null) {
			// The field is not cleared, but Unity's overloaded == treats a destroyed object as
			// null. Once the destroy has taken effect, a later Start builds a new galaxy.
			GameObject.Destroy(_galaxy);
		}

		MaterialUtil.CleanupMaterials(this);

		_stars = null;
	}
 
    // HANDLERS / API: --------------------------------------------------------

    private void _HandleUpdate()
	{
		// _timeUntilTwirl starts at 0, so the first update already twirls a star.
		_timeUntilTwirl -= Time.deltaTime;

		// Move background texture:
		if(_galaxyBackgroundMaterial != null)
		{
			// The offset moves by (0.05, -0.07) per second, for example by (0.5, -0.7) after 10
			// seconds.
			_textureOffset += _GALAXY_SCROLL_SPEED * Time.deltaTime;
			_galaxyBackgroundMaterial.SetTextureOffset("_MainTex", _textureOffset);
		}
		
		if(_stars != null)
		{
			if(_timeUntilTwirl < 0) {
				_stars[Random.Range(0, _stars.Count)].Twirl();
				_timeUntilTwirl = Random.Range(2f, 6f);
			}

			foreach(Star star in _stars) {
				star.Update();
			}
		}
	}
}
