/*
 * Checks the tower-following cameras against a real Unity Camera. Each test puts the data model
 * that the camera reads into a GameModel, calls Init with a ZoomableCamera, then SetGameModel, and
 * runs a frame before it reads edges or positions. The try/finally blocks destroy the camera
 * object so that later tests do not find it.
 */
using System;
using UnityEngine;
using Xunit;

public class CameraTests
{
    [Fact]
    public void TowerCameraFollowsTheTowerWithinTheCap()
    {
        var go = new GameObject("testA tower camera");
        try
        {
            Camera camera = go.AddComponent<Camera>();
            var zoomable = new ZoomableCamera(camera);
            var height = new TowerHeightModel { value = 20f };
            var model = new GameModel();
            model.AddDataModel("TOWER_HEIGHT", height);
            var towerCamera = new TowerCamera();
            towerCamera.Init(zoomable);
            towerCamera.SetGameModel(model);
            // Update, then one engine frame; the position is read only after that frame has run.
            towerCamera.Update();
            Engine.RunFrame();
            // The top edge is position.y plus orthographicSize. At height 20 the expected top is
            // 30 and the bottom 0, so the top sits 10 above the tower. At height 40 the expected
            // top is 50 and the bottom 20.
            Assert.Equal(30f, camera.transform.position.y + camera.orthographicSize, 3);
            Assert.Equal(0f, zoomable.bottomEdge, 3);

            // Higher tower: the camera moves up, keeping 30 units in view.
            height.value = 40f;
            towerCamera.Update();
            Engine.RunFrame();
            Assert.Equal(50f, camera.transform.position.y + camera.orthographicSize, 3);
            Assert.Equal(20f, zoomable.bottomEdge, 3);
        }
        finally
        {
            UnityEngine.Object.Destroy(go);
        }
    }

    [Fact]
    public void WidthTowerCameraKeepsTheWidestTowerInView()
    {
        var go = new GameObject("testA width camera");
        try
        {
            Camera camera = go.AddComponent<Camera>();
            camera.aspect = 0.5f; // portrait, so the width decides the size
            var zoomable = new ZoomableCamera(camera);
            var model = new GameModel();
            model.AddDataModel("WIDEST_TOWER", new DataModelFloat { value = 30f });
            var widthCamera = new WidthTowerCamera();
            widthCamera.Init(zoomable);
            widthCamera.SetGameModel(model);
            Engine.RunFrame();
            // With the widest tower at 30, each edge must lie between 15 and 20 from the centre.
            // The full 30-unit width fits, with some margin on each side.
            Assert.InRange(zoomable.leftEdge, -20f, -15f);
            Assert.InRange(zoomable.rightEdge, 15f, 20f);
            Assert.Equal(0f, zoomable.bottomEdge, 3);
        }
        finally
        {
            UnityEngine.Object.Destroy(go);
        }
    }

    [Fact]
    public void CamerasRejectAGameModelWithoutTheirData()
    {
        // Each camera's SetGameModel throws a plain Exception whose message names the data model
        // key it could not find.
        Assert.Contains("TOWER_HEIGHT", Assert.Throws<Exception>(() => new TowerCamera().SetGameModel(new GameModel())).Message);
        Assert.Contains("WIDEST_TOWER", Assert.Throws<Exception>(() => new WidthTowerCamera().SetGameModel(new GameModel())).Message);
    }
}
