/*
 * Keeps the scrolling background tiled around the player. Awake picks one of seven sprite types,
 * and Start applies it to the preplaced tiles and measures the tile width from the first one.
 * Every physics step, tiles more than one width from the player are destroyed, and one new tile is
 * added on whichever side the player has passed the outermost tile.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GeneratorBackgroundScript : MonoBehaviour {

    public GameObject background;

    public Transform player;

    public List<GameObject> currentBackgrounds;

    /// <summary>
    /// Replaced in Start by the first tile's rendered width, which all spacing and removal checks
    /// use.
    /// </summary>
    private float screenWidth = 11.15702f;

    public float backGroundY;

    public int typeBackground;

    public int numBackground;

    public float scaleBackground;

    void Awake() {
        numBackground = 7;
        // The integer overload excludes the upper bound, giving 0 to 6.
        typeBackground = UnityEngine.Random.Range(0, numBackground);
    }

    void Start() {
        float height = 2.0f * Camera.main.orthographicSize;


        SetBackground();

        // Needs at least one tile in currentBackgrounds, set before play.
        screenWidth = currentBackgrounds[0].GetComponent<SpriteRenderer>().bounds.size.x;
    }

    void FixedUpdate() {
        GenerateBackgroundIfRequired();
    }

    void AddBackgroundRight(float farhtestBackgroundEndX) {
        GameObject backgroundObj = Instantiate(background) as GameObject;
        backgroundObj.GetComponent<BackgroundScript>().SetSprite(typeBackground);
        float backgroundWidth = screenWidth;

        // Places the new tile one width beyond the rightmost tile's x; e.g. rightmost at 20 with
        // width 10 spawns at 30.
        float spawnX = farhtestBackgroundEndX + backgroundWidth;
        backgroundObj.transform.position = new Vector3(spawnX, backGroundY, 0);

        currentBackgrounds.Add(backgroundObj);
    }

    void AddBackgroundLeft(float minX) {
        GameObject backgroundObj = Instantiate(background) as GameObject;
        backgroundObj.GetComponent<BackgroundScript>().SetSprite(typeBackground);
        float backgroundWidth = screenWidth;

        float spawnX = minX - backgroundWidth;
        backgroundObj.transform.position = new Vector3(spawnX, backGroundY, 0);

        currentBackgrounds.Add(backgroundObj);
    }

    void GenerateBackgroundIfRequired() {

        // Worked case with width 10, the player at 25 and tiles at 10 and 20: the tile at 10 is
        // below 15 and is marked, and no tile exceeds 35. The maximum, 20, is below 25, so a tile
        // is added at 30, and then the tile at 10 is destroyed.
        List<GameObject> backgroundToRemove = new List<GameObject>();
        float playerPosX = player.position.x;

        foreach (GameObject bg in currentBackgrounds) {

            if (bg.transform.position.x < playerPosX - screenWidth) {
                backgroundToRemove.Add(bg);
            }
            if (bg.transform.position.x > playerPosX + screenWidth) {
                backgroundToRemove.Add(bg);
            }
        }

        // Computed before marked tiles are removed, so those tiles still count as the outermost
        // positions.
        float minBackgroundPosition = GetMinBackgroundPosition();
        float maxBackgroundPosition = GetMaxBackgroundPosition();

        if (minBackgroundPosition > playerPosX) {
            AddBackgroundLeft(minBackgroundPosition);
        }

        if (maxBackgroundPosition < playerPosX) {
            AddBackgroundRight(maxBackgroundPosition);
        }

        // Removal happens after the loop above because a List cannot be changed while foreach is
        // iterating over it.
        foreach (GameObject background in backgroundToRemove) {
            currentBackgrounds.Remove(background);
            Destroy(background);
        }
    }

    public float GetMaxBackgroundPosition() {
        // Starts from the first element, so an empty list throws.
        float maxPos = currentBackgrounds[0].transform.position.x;
        foreach (GameObject bg in currentBackgrounds) {
            if (bg.transform.position.x > maxPos) {
                maxPos = bg.transform.position.x;
            }
        }
        return maxPos;
    }

    public float GetMinBackgroundPosition() {
        float minPos = currentBackgrounds[0].transform.position.x;
        foreach (GameObject bg in currentBackgrounds) {
            if (bg.transform.position.x < minPos) {
                minPos = bg.transform.position.x;
            }
        }
        return minPos;
    }

    public void SetBackground() {
        foreach (GameObject bg in currentBackgrounds) {
            bg.GetComponent<BackgroundScript>().SetSprite(typeBackground);
        }
    }
}
