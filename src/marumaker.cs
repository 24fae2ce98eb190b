/*
 * Spawns a copy of maruPrefab at world point (0, 2, 10) about once a second, timed by adding each
 * frame's deltaTime to delta.
 */
using UnityEngine;

public class marumaker : MonoBehaviour
{
    //Cubeプレハブを入れる（猫3回クリックしてへんかんしてから） 
    public GameObject maruPrefab;
    //時間管理用 
    private float delta = 0;
    //1秒間隔で実行 
    private float span = 1;

    /// <summary>
    /// At 60 fps delta passes span after about 60 frames, then starts from zero again.
    /// </summary>
    void Update()
    {
        //時間計測 
        delta += Time.deltaTime;
        //spanで設定した間隔になったら入る（今回は1秒） 
        if (delta > span)
        {
            //時間計測リセット 
            delta = 0;

            //Cube生成 
            GameObject go = Instantiate(maruPrefab);
            //Cubeの座標を設定 
            go.transform.position = new Vector3(0, 2, 10);
        }
    }
}
