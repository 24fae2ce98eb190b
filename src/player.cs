/*
 * Moves this object each frame while arrow keys are held, at Speed units per second along its own
 * axes.
 */
using UnityEngine;

public class player : MonoBehaviour
{
    // Inspectorで設定できるよう、フィールド
    // ゲーム上では「UpArrow」キーを入力したら、
    // オブジェクトが前に進み、「DownArrow」キーを入力したら
    // オブジェクトが後ろに進む、「RightArrow」キーを入力したら
    //オブジェクトが右に進む、「LeftArrow」キーを入力したら
    //オブジェクトが左に進む
    [Tooltip("主人公の移動速度")]
    [SerializeField] private float Speed = 1.0f;

    void Update()
    {
        // 前進
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // Translate defaults to local space, so forward follows the object's current facing,
            // and multiplying by deltaTime keeps the speed independent of frame rate.
            transform.Translate(Vector3.forward * Speed * Time.deltaTime);
        }
        // 後進
        if (Input.GetKey(KeyCode.DownArrow))
        {
            // Holding Up and Down together cancels out.
            transform.Translate(Vector3.back * Speed * Time.deltaTime);
        }
        // 右移動
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Translate(Vector3.right * Speed * Time.deltaTime);
        }
        // 左移動
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.Translate(Vector3.left * Speed * Time.deltaTime);
        }
    }
}
