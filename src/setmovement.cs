/*
 * Scrolls two track pieces toward negative z at _ballcontrol.SpeedAll while play runs. Each
 * piece's z is kept in movez or movez1 rather than read back from its transform. When a piece
 * reaches -134, it is destroyed and replaced by a random prefab at z 128.
 */
using System.Collections.Generic;
using UnityEngine;

public class setmovement : MonoBehaviour
{
    public List<GameObject> Linelist = new List<GameObject>();
    private float movez;
    private float movez1;
    private GameObject line_1;
    private GameObject line_2;
    public Ballcontrol _ballcontrol;
    void Start()
    {
        LineGenerate();
    }
    void Update()
    {
        if (!Ballcontrol.setmovementstop && UIPlayControll.TaptoStart)
        {
            LineMovement();
        }
    }

    private void LineMovement()
    {
        if (movez > -134)
        {
            movez -= Time.deltaTime * _ballcontrol.SpeedAll;
            line_1.transform.position = new Vector3(line_1.transform.position.x, line_1.transform.position.y, movez);
        }
        // This check runs after the move, so a piece crossing -134 is replaced in the same frame.
        if (movez <= -134)
        {
            Destroy(line_1);
            // The integer Random.Range excludes its upper bound, so only indices 0 to 2 are
            // picked, and Linelist needs at least three entries.
            line_1 = Instantiate(Linelist[Random.Range(0, 3)], new Vector3(0f, 0f, 128), Quaternion.identity);
            movez = 128;
        }
        if (movez1 > -134)
        {
            movez1 -= Time.deltaTime * _ballcontrol.SpeedAll;
            line_2.transform.position = new Vector3(line_2.transform.position.x, line_2.transform.position.y, movez1);
        }
        if (movez1 <= -134)
        {
            Destroy(line_2);
            line_2 = Instantiate(Linelist[Random.Range(0, 3)], new Vector3(0f, 0f, 128), Quaternion.identity);
            movez1 = 128;
        }
    }

    private void LineGenerate()
    {
        for (int i = 0; i < 2; i++)
        {
            if (i == 0)
            {
                line_1 = Instantiate(Linelist[Random.Range(0, 3)], new Vector3(0f, 0f, 0f), Quaternion.identity);
                movez = 0;
            }
            if (i == 1)
            {
                // Starting 131 ahead keeps the pieces end to end. When line_1 has moved 134 and
                // respawns at 128, line_2 sits near 131 - 134 = -3, about 131 behind it.
                line_2 = Instantiate(Linelist[Random.Range(0, 3)], new Vector3(0f, 0f, 131), Quaternion.identity);
                movez1 = 131;
            }
        }
    }
}
