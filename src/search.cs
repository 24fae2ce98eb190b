/*
 * Chases the Player-tagged object each frame, moving straight at it at speed units per second and
 * turning to face it.
 */
using UnityEngine;

public class search : MonoBehaviour
{
    //プレイヤータグ
    public Transform player;

    //移動速度
    public float speed = 3;

    /// <summary>
    /// Replaces any player set in the Inspector with an active object tagged Player.
    /// </summary>
    void Start()
    {
        //プレイヤータグのある(プレイヤー)をplayerに代入する処理
        this.player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update()
    {
        //プレイヤーの座標を代入
        Vector3 relativePos = player.position - transform.position;

        //移動する処理
        this.transform.position += relativePos.normalized * speed * Time.deltaTime;

        //プレイヤーを向く処理
        transform.LookAt(player);
    }
}
