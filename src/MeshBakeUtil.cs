/*
 * Freezes a skinned mesh into a static copy whose vertices sit in the root bone's local space.
 * BakeMesh clones the shared mesh, builds one skinning matrix per bone and blends each vertex,
 * normal and tangent through ApplyBoneMatrix. With a bone filter, BakeMesh first records every
 * bone's local transform and calls ResetBones to return the unfiltered bones to their bind pose.
 * It then bakes and writes the recorded transforms back. ResetBones sorts bones by Depth and
 * writes world poses through SetTransformMatrix.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 将模型绑在骨骼上时，要注意网格绑定的骨骼物体是所有骨骼在根骨骼下，其他层级不能不相同
/// </summary>
public sealed class MeshBakeUtil
{
    /// <summary>
    /// Each of these is indexed without checks, so source.rootBone must be set, source.bones and
    /// the mesh's bindposes must be index-aligned, and there must be one BoneWeight per vertex. The
    /// returned mesh is a new clone that the caller owns, and the source mesh is only read.
    /// </summary>
    public static Mesh BakeMesh(SkinnedMeshRenderer source, HashSet<Transform> boneFilter = null)
    {
        Mesh mesh = GameObject.Instantiate(source.sharedMesh);
        int vertexCount = source.sharedMesh.vertexCount;
        Bounds bounds = source.sharedMesh.bounds;
        BoneWeight[] boneWeights = source.sharedMesh.boneWeights;
        Vector3[] vertices = source.sharedMesh.vertices;
        Vector3[] normals = source.sharedMesh.normals;
        Vector4[] tangents = source.sharedMesh.tangents;
        Vector3[] newVertices = new Vector3[vertexCount];
        Vector3[] newNormals = new Vector3[vertexCount];
        Vector4[] newTangents = new Vector4[vertexCount];
        Matrix4x4[] bindposes = source.sharedMesh.bindposes;
        Transform[] bones = source.bones;
        int boneCount = bones.Length;
        // 记录骨骼信息并可以重置骨骼，重置骨骼是为了导出一个没有动画的模型
        Dictionary<int, Matrix4x4> dic = null;
        // The filter names the bones that keep their current pose. It is passed to ResetBones as
        // the exclude set, so every other bone goes back to its bind pose before the matrices
        // below are read.
        if (boneFilter != null)
        {
            dic = new Dictionary<int, Matrix4x4>();
            for (int i = 0; i < boneCount; i++)
            {
                dic[i] = Matrix4x4.TRS(bones[i].localPosition, bones[i].localRotation, bones[i].localScale);
            }
            ResetBones(source, boneFilter);
        }
        Matrix4x4[] boneMatrixs = new Matrix4x4[boneCount];
        for (int i = 0; i < boneCount; i++)
        {
            // Read right to left: the bindpose takes a mesh-space vertex into the bone's bind
            // space, and localToWorldMatrix moves it to where the bone is now. The root bone's
            // worldToLocalMatrix then brings it back, so baked vertices are relative to rootBone.
            boneMatrixs[i] = source.rootBone.worldToLocalMatrix * bones[i].localToWorldMatrix * bindposes[i];
        }
        for (int i = 0; i < vertexCount; i++)
        {
            // A mesh with no normals or tangents still goes through the blend with zero vectors,
            // but the results are written back only when the source had that channel.
            Vector3 normal = normals.Length > 0 ? normals[i] : Vector3.zero;
            Vector4 tangent = tangents.Length > 0 ? tangents[i] : Vector4.zero;
            ApplyBoneMatrix(boneWeights[i], boneMatrixs, vertices[i], normal, tangent, out Vector3 newVector, out Vector3 newNormal, out Vector4 newTangent);
            newVertices[i] = newVector;
            newNormals[i] = newNormal;
            // The w sign is tangent handedness, not a direction, so it is kept from the source.
            newTangents[i] = new Vector4(newTangent.x, newTangent.y, newTangent.z, tangent.w);
        }
        mesh.vertices = newVertices;
        if (normals.Length > 0) mesh.normals = newNormals;
        if (tangents.Length > 0) mesh.tangents = newTangents;
		// The bounds are copied from the source, not recomputed from the baked vertices.
		mesh.bounds = bounds;
        // 如果需要重设骨骼，也需要修改网格上的骨骼绑定信息，这里暂不考虑这种情况
        if (boneFilter != null)
        {
            mesh.boneWeights = boneWeights;
        }
        else
        {
            // Without a filter, boneWeights is assigned null on the baked copy.
            mesh.boneWeights = null;
        }
        // 骨骼重设成T-pose后，要把模型还原成动画播放时的姿势
        if (dic != null)
        {
            // dic exists only when a filter was given, so this restore runs exactly when
            // ResetBones moved bones. It rewrites every bone from its saved local TRS, filtered
            // bones included.
            for (int i = 0; i < boneCount; i++)
            {
                // The saved local position, rotation and scale all come back.
                bones[i].localPosition = dic[i].GetColumn(3);
                bones[i].localRotation = dic[i].rotation;
                bones[i].localScale = dic[i].lossyScale;
            }
        }
        return mesh;
    }

    /// <summary>
    /// Blends up to four bone matrices, each scaled by its weight. A slot with weight ≤ 0 is
    /// skipped, so its boneIndex is never read. Example: weight0 0.75 on a bone mapping the vertex
    /// to (2,0,0) and weight1 0.25 on a bone mapping it to (0,0,0) give (1.5,0,0). Weights are used
    /// as given, without renormalising, and MultiplyVector leaves translation out of normals and
    /// tangents.
    /// </summary>
    private static void ApplyBoneMatrix(BoneWeight bw, Matrix4x4[] boneMatrixs, Vector3 vector, Vector3 normal, Vector4 tangent, out Vector3 newVector, out Vector3 newNormal, out Vector4 newTangent)
    {
        Vector3 finalVector = new Vector3();
        Vector3 finalNormal = new Vector3();
        Vector3 finalTangent = new Vector3();
        if (bw.weight0 > 0)
        {
            finalVector += boneMatrixs[bw.boneIndex0].MultiplyPoint3x4(vector) * bw.weight0;
            finalNormal += boneMatrixs[bw.boneIndex0].MultiplyVector(normal) * bw.weight0;
            finalTangent += boneMatrixs[bw.boneIndex0].MultiplyVector(tangent) * bw.weight0;
        }
        if (bw.weight1 > 0)
        {
            finalVector += boneMatrixs[bw.boneIndex1].MultiplyPoint3x4(vector) * bw.weight1;
            finalNormal += boneMatrixs[bw.boneIndex1].MultiplyVector(normal) * bw.weight1;
            finalTangent += boneMatrixs[bw.boneIndex1].MultiplyVector(tangent) * bw.weight1;
        }
        if (bw.weight2 > 0)
        {
            finalVector += boneMatrixs[bw.boneIndex2].MultiplyPoint3x4(vector) * bw.weight2;
            finalNormal += boneMatrixs[bw.boneIndex2].MultiplyVector(normal) * bw.weight2;
            finalTangent += boneMatrixs[bw.boneIndex2].MultiplyVector(tangent) * bw.weight2;
        }
        if (bw.weight3 > 0)
        {
            finalVector += boneMatrixs[bw.boneIndex3].MultiplyPoint3x4(vector) * bw.weight3;
            finalNormal += boneMatrixs[bw.boneIndex3].MultiplyVector(normal) * bw.weight3;
            finalTangent += boneMatrixs[bw.boneIndex3].MultiplyVector(tangent) * bw.weight3;
        }
        newVector = finalVector;
        newNormal = finalNormal;
        newTangent = new Vector4(finalTangent.x, finalTangent.y, finalTangent.z,tangent.w);
    }

    /// <summary>
    /// Copies the translation column of m into the world position and its rotation into the world
    /// rotation. The scale line reads the
    /// bone's own lossy scale and divides by its parent's, so the local scale ends up relative to
    /// the parent. Any bone passed in needs a parent, or trans.parent throws.
    /// </summary>
    private static void SetTransformMatrix(Transform trans, Matrix4x4 m)
    {
        // Position and rotation are set in world space, so the parent's current pose decides the
        // resulting local values.
        trans.position = new Vector3(m.m03, m.m13, m.m23);
        trans.rotation = m.rotation;
        Vector3 lscale = trans.lossyScale;
        Vector3 pScale = trans.parent.lossyScale;
        trans.localScale = new Vector3(lscale.x / pScale.x, lscale.y / pScale.y, lscale.z / pScale.z);
    }

    /// <summary>
    /// Moves each bone that is not in exclude to its bind pose, placed relative to the root bone's
    /// current world transform. A null exclude resets every bone, and a bone listed twice makes
    /// dic.Add throw.
    /// </summary>
    public static void ResetBones(SkinnedMeshRenderer smr, HashSet<Transform> exclude = null)
    {
        Transform[] bones = smr.bones;
        Matrix4x4[] bindposes = smr.sharedMesh.bindposes;
        int boneCount = bones.Length;
        // Keyed by Transform because the loop walks a depth-sorted copy whose indices no longer
        // match bindposes.
        Dictionary<Transform, Matrix4x4> dic = new Dictionary<Transform, Matrix4x4>();
        for (int i = 0; i < boneCount; i++)
        {
            dic.Add(bones[i], bindposes[i]);
        }
        // Read once before any bone moves, so if the root bone is itself listed, resetting it does
        // not shift the target used for later bones.
        Matrix4x4 rootM = smr.rootBone.localToWorldMatrix;
        // Parents are reset before their children, so a later parent does not move a child that
        // was already reset.
        Transform[] order = (Transform[])bones.Clone();
        // Array.Sort is not stable, but bones of equal depth can never be ancestors of each other,
        // so their relative order does not matter.
        System.Array.Sort(order, (x, y) => Depth(x).CompareTo(Depth(y)));
        // reset all bone
        for (int i = 0; i < boneCount; i++)
        {
            Transform trans = order[i];
            if (exclude != null && exclude.Contains(trans))
                continue;
            // The inverse bindpose is the bone's pose in the space the bindposes were taken in.
            // Prefixing rootM puts that pose in world space, treating the root bone as that space.
            Matrix4x4 localM = rootM * dic[trans].inverse;
            SetTransformMatrix(trans, localM);
        }
    }

    /// <summary>
    /// Counts parent hops up to the scene root, so a top-level object is 0 and its child is 1. The
    /// sort calls it on every comparison.
    /// </summary>
    private static int Depth(Transform trans)
    {
        int depth = 0;
        for (; trans.parent != null; trans = trans.parent)
            depth++;
        return depth;
    }
}
