/*
 * Stand-in for the Unity engine's built-in components and assets. They hold the values that the
 * scripts set; there is no renderer, sound device or physics simulation. Physics.Raycast tests the
 * ray against each live collider as a sphere of radius 0.5 around its object; collisions and
 * triggers are delivered by the host. Mesh.CombineMeshes merges the meshes it is given.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 ray = direction.normalized;
            float nearest = maxDistance;
            foreach (Collider collider in Player.scene.Where(go => go.activeInHierarchy).Select(go => go.GetComponent<Collider>()).Where(c => c != null))
            {
                Vector3 toCenter = collider.transform.position - origin;
                float along = Vector3.Dot(toCenter, ray);
                if (along < 0f || along > nearest || Vector3.Dot(toCenter, toCenter) - along * along > 0.25f) continue;
                nearest = along;
                hitInfo.collider = collider;
            }
            return hitInfo.collider != null;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Collider : Component { }

    public struct ContactPoint { }

    public class Collision
    {
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts = new ContactPoint[0];
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public int cullingMask = -1;
        public float[] layerCullDistances = new float[32];
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float minDistance = 1f;
        public bool loop;

        /// <summary>There is no sound device: playing changes nothing.</summary>
        public void Play() { }
    }

    public class GUITexture : Behaviour
    {
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public class Material : Object
    {
        public Color color = new Color(1f, 1f, 1f);
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials = new Material[0];

        public Material sharedMaterial
        {
            get { return sharedMaterials.FirstOrDefault(); }
            set { sharedMaterials = new[] { value }; }
        }

        public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
    }

    public class MeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;

        public Mesh mesh
        {
            get { return sharedMesh ?? (sharedMesh = new Mesh()); }
            set { sharedMesh = value; }
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public Matrix4x4 transform;
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];

        /// <summary>Replaces this mesh with all the given meshes, their vertices moved by their matrices.</summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var allVertices = new List<Vector3>();
            var allTriangles = new List<int>();
            foreach (CombineInstance part in combine)
            {
                allTriangles.AddRange(part.mesh.triangles.Select(i => i + allVertices.Count));
                allVertices.AddRange(part.mesh.vertices.Select(v => useMatrices ? part.transform.MultiplyPoint3x4(v) : v));
            }
            vertices = allVertices.ToArray();
            triangles = allTriangles.ToArray();
        }
    }
}
