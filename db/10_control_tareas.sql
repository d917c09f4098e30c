-- Schema control_tareas: the tables of ControlTareas (002) and every function that its screens call, with the
-- argument order and types that the callers send and the columns that they read. Employees come from planilla.
CREATE SCHEMA IF NOT EXISTS control_tareas;

-- ---------------------------------------------------------------------------------------------------------------
-- Tables
-- ---------------------------------------------------------------------------------------------------------------
-- Next id per table; the insert functions advance it (the code reads back the new id as idsiguiente - 1).
CREATE TABLE control_tareas.tablaids (tabla varchar PRIMARY KEY, idsiguiente integer NOT NULL);
INSERT INTO control_tareas.tablaids VALUES ('proyectos', 1), ('tareas', 1), ('comentarios', 1), ('imagenes', 1);

CREATE TABLE control_tareas.estados (estadoid integer PRIMARY KEY, descripcion varchar NOT NULL);
INSERT INTO control_tareas.estados VALUES (1, 'Nuevo'), (2, 'En pausa'), (3, 'En proceso'), (4, 'Finalizado'), (5, 'Asignado');

CREATE TABLE control_tareas.prioridad (prioridadid integer PRIMARY KEY, descripcion varchar NOT NULL);
INSERT INTO control_tareas.prioridad VALUES (1, 'Alta'), (2, 'Media'), (3, 'Baja');

-- Reasons of a work log (why the clock stopped).
CREATE TABLE control_tareas.motivos (motivoid integer PRIMARY KEY, descripcion varchar NOT NULL);
INSERT INTO control_tareas.motivos VALUES (1, 'Pausa'), (2, 'Almuerzo'), (3, 'Reunion'), (4, 'Fin de jornada'), (5, 'Tarea finalizada');

CREATE TABLE control_tareas.grupos_tareas (grupo varchar PRIMARY KEY, orden integer NOT NULL);
INSERT INTO control_tareas.grupos_tareas VALUES ('General', 1), ('Desarrollo', 2), ('Soporte', 3), ('Mantenimiento', 4);

-- Labels of the weekly report's two categories: 1 planned (in the week's plan), 2 unplanned.
CREATE TABLE control_tareas.tipos_reporte (tipo integer PRIMARY KEY, descripcion varchar NOT NULL);
INSERT INTO control_tareas.tipos_reporte VALUES (1, 'Planificadas'), (2, 'No planificadas');

-- The users: employees registered in ControlTareas. Level 1 administers, new users get level 2.
CREATE TABLE control_tareas.programadores (
    codigoempleado varchar PRIMARY KEY REFERENCES planilla.empleados (codigo),
    nivel_acceso integer NOT NULL,
    habilitado boolean NOT NULL DEFAULT true,
    anotaciones text NOT NULL DEFAULT '',
    codigo_registro varchar,
    fecha_registro timestamp NOT NULL DEFAULT now(),
    codigo_actualizo varchar,
    fecha_actualizo timestamp
);
INSERT INTO control_tareas.programadores (codigoempleado, nivel_acceso) VALUES ('0001', 1);

-- proyectovida: 1 new, 2 with tasks under way, 3 closed.
CREATE TABLE control_tareas.proyectos (
    proyectoid integer PRIMARY KEY,
    titulo varchar NOT NULL,
    descripcion text NOT NULL,
    fechacreado timestamp NOT NULL DEFAULT now(),
    fechainicio timestamp NOT NULL,
    fechameta timestamp NOT NULL,
    estado boolean NOT NULL DEFAULT true,
    codigoresponsable varchar,
    codigo_creo_proyecto varchar,
    proyectovida integer NOT NULL DEFAULT 1,
    fechacerrado timestamp,
    emergencia boolean NOT NULL DEFAULT false
);

-- abiertocerrado: true while the task is open. activa/horainiciotrabajo: the task's clock runs since then.
-- essubtarea: assigned through the weekly planning.
CREATE TABLE control_tareas.tareas (
    tareaid integer PRIMARY KEY,
    proyectoid integer NOT NULL REFERENCES control_tareas.proyectos,
    fechacreada date NOT NULL DEFAULT current_date,
    fechaasignada date,
    codigoempleado_creo varchar,
    codigoempleado_asigno varchar,
    codigoempleado_asignado varchar,
    fechameta date NOT NULL,
    descripcion text NOT NULL DEFAULT '',
    titulo varchar NOT NULL DEFAULT '',
    abiertocerrado boolean NOT NULL DEFAULT true,
    tiempoestimado interval NOT NULL DEFAULT '0',
    prioridad integer NOT NULL DEFAULT 3,
    estado integer NOT NULL DEFAULT 1,
    activa boolean NOT NULL DEFAULT false,
    horainiciotrabajo timestamp,
    horaenproceso timestamp,
    enplanificacion boolean NOT NULL DEFAULT false,
    essubtarea boolean NOT NULL DEFAULT false,
    secuencia integer NOT NULL DEFAULT 0,
    fechatrabajo date,
    grupo varchar NOT NULL DEFAULT '',
    descartada boolean NOT NULL DEFAULT false
);

-- Work logs (espera false: time worked) and waiting logs (espera true: open while the task waits).
CREATE TABLE control_tareas.logs (
    logid serial PRIMARY KEY,
    tareaid integer NOT NULL REFERENCES control_tareas.tareas,
    horainicio timestamp NOT NULL,
    horafin timestamp,
    intervalo interval,
    motivoid integer,
    codigoempleado varchar,
    espera boolean NOT NULL DEFAULT false
);

CREATE TABLE control_tareas.tags (
    tagid serial PRIMARY KEY,
    descripcion varchar NOT NULL,
    tareaid integer,
    proyectoid integer
);

CREATE TABLE control_tareas.comentarios (
    comentarioid integer PRIMARY KEY,
    codigoempleado varchar NOT NULL,
    comentario text NOT NULL,
    fecha timestamp NOT NULL DEFAULT now(),
    estado boolean NOT NULL DEFAULT true,
    tareaid integer,
    proyectoid integer
);

-- tipomencion: 1 mentioned in a comment, 2 a task assigned.
CREATE TABLE control_tareas.menciones (
    mencionid serial PRIMARY KEY,
    codigoempleado varchar NOT NULL,
    comentarioid integer,
    proyectoid integer,
    tareaid integer,
    tipomencion integer NOT NULL,
    crea varchar,
    fecha timestamp NOT NULL DEFAULT now(),
    visto boolean NOT NULL DEFAULT false
);

-- tipoadjunto: 1 project, 2 task, 3 comment (adjuntoid is that one's id).
CREATE TABLE control_tareas.imagenes (
    imagenid integer PRIMARY KEY,
    url text NOT NULL,
    adjuntoid integer NOT NULL,
    tipoadjunto integer NOT NULL,
    nombre varchar NOT NULL,
    fechapublicada timestamp NOT NULL DEFAULT now(),
    etiqueta varchar NOT NULL DEFAULT '',
    codigoempleado varchar
);

-- The week's plan: a snapshot of each task planned for the week that ends on Saturday historialid.
CREATE TABLE control_tareas.historial_semanal (
    historialid date NOT NULL,
    tareaid integer NOT NULL REFERENCES control_tareas.tareas,
    proyectoid integer,
    fechacreada date,
    fechaasignada date,
    codigoempleado_creo varchar,
    codigoempleado_asignado varchar,
    fechameta date,
    descripcion text,
    abiertocerrado boolean,
    tiemporestante interval,
    prioridad integer,
    codigoempleado_asigno varchar,
    estado integer,
    tiempoestimado interval,
    titulo varchar,
    enplanificacion boolean,
    secuencia integer,
    reasignada boolean NOT NULL DEFAULT false,
    fecharegistro timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (historialid, tareaid)
);

-- Task templates, in numbered groups (one tab each).
CREATE TABLE control_tareas.tareas_proforma (
    tareaid serial PRIMARY KEY,
    fechacreada date NOT NULL DEFAULT current_date,
    codigoempleado_creo varchar NOT NULL,
    tiempoestimado interval NOT NULL,
    tarea_generada boolean NOT NULL DEFAULT false,
    descripcion varchar NOT NULL,
    grupo_id integer NOT NULL,
    orden integer NOT NULL
);

-- ---------------------------------------------------------------------------------------------------------------
-- Helpers and views
-- ---------------------------------------------------------------------------------------------------------------
-- A duration as total hours, minutes and seconds ('26:05:00'), and as hours and minutes ('26:05').
CREATE FUNCTION control_tareas.hms(p interval) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN h < 10 THEN '0' ELSE '' END || h || to_char(i, ':MI:SS')
    FROM (SELECT coalesce(p, '0') AS i, floor(extract(epoch FROM coalesce(p, '0')) / 3600)::bigint AS h) x $$;
CREATE FUNCTION control_tareas.hm(p interval) RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT left(control_tareas.hms(p), -3) $$;

-- The Saturday that ends the week of a day.
CREATE FUNCTION control_tareas.sabado(p date) RETURNS date LANGUAGE sql IMMUTABLE AS $$
    SELECT p + (6 - extract(dow FROM p))::integer $$;

CREATE VIEW control_tareas.v_proyectos AS
SELECT p.proyectoid, p.titulo, p.descripcion, p.fechacreado, p.fechainicio, p.fechameta, p.estado, p.codigoresponsable,
       p.codigo_creo_proyecto,
       lower(p.proyectoid || ' ' || p.titulo || ' ' || p.descripcion || ' ' || coalesce(e.nombre, '')) AS concatenacion,
       p.proyectovida, p.fechacerrado, p.emergencia
FROM control_tareas.proyectos p
LEFT JOIN planilla.empleados e ON e.codigo = p.codigoresponsable;

-- A task as the task lists show it (the columns of the todas_tareas table), with worked and remaining time.
CREATE VIEW control_tareas.v_tareas AS
SELECT t.proyectoid, t.tareaid, t.fechacreada, t.fechameta, t.titulo, t.estado, t.prioridad,
       control_tareas.hms(w.trabajado) AS intervalo,
       control_tareas.hm(t.tiempoestimado) AS tiempoestimado,
       control_tareas.hm(greatest(t.tiempoestimado - coalesce(w.trabajado, '0'), '0')) AS tiemporestante,
       t.abiertocerrado, p.titulo AS ptitulo, t.descripcion, t.essubtarea,
       lower(t.tareaid || ' ' || t.titulo || ' ' || p.titulo || ' ' || coalesce(e.nombre, '')) AS concatenacion,
       t.secuencia, p.proyectovida = 3 AS proyectocerrado, t.fechatrabajo, w.ultimolog
FROM control_tareas.tareas t
JOIN control_tareas.proyectos p ON p.proyectoid = t.proyectoid
LEFT JOIN planilla.empleados e ON e.codigo = t.codigoempleado_asignado
LEFT JOIN LATERAL (SELECT sum(l.intervalo) AS trabajado, max(l.horafin) AS ultimolog
                   FROM control_tareas.logs l WHERE l.tareaid = t.tareaid AND NOT l.espera) w ON true;

-- ---------------------------------------------------------------------------------------------------------------
-- Users
-- ---------------------------------------------------------------------------------------------------------------
CREATE FUNCTION control_tareas.ft_recuperar_programador(p_codigoempleado varchar)
RETURNS TABLE (nombre varchar, codigo varchar, nivel integer, anotaciones text) LANGUAGE sql AS $$
    SELECT e.nombre, p.codigoempleado, p.nivel_acceso, p.anotaciones
    FROM control_tareas.programadores p JOIN planilla.empleados e ON e.codigo = p.codigoempleado
    WHERE p.codigoempleado = p_codigoempleado $$;

CREATE FUNCTION control_tareas.ft_insertar_anotaciones(p_codigoempleado varchar, p_anotacion varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.programadores SET anotaciones = p_anotacion WHERE codigoempleado = p_codigoempleado $$;

CREATE FUNCTION control_tareas.ft_insertar_programador(p_codigoempleado varchar, p_codigoregistro varchar, p_nivelacceso integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO control_tareas.programadores (codigoempleado, nivel_acceso, codigo_registro)
    VALUES (p_codigoempleado, p_nivelacceso, p_codigoregistro) $$;

CREATE FUNCTION control_tareas.ft_actualizar_datos_usuario(p_nivel_acceso integer, p_habilitado boolean,
                                                           p_codigoactualizo varchar, p_codigoempleado varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.programadores
    SET nivel_acceso = p_nivel_acceso, habilitado = p_habilitado, codigo_actualizo = p_codigoactualizo, fecha_actualizo = now()
    WHERE codigoempleado = p_codigoempleado $$;

-- p_opcion: 0 every user, 1 the enabled ones, 2 the enabled ones and a row for nobody.
CREATE FUNCTION control_tareas.ft_usuarios_registrados(p_opcion integer)
RETURNS TABLE (codigo varchar, nombre varchar, habilitado boolean) LANGUAGE sql AS $$
    SELECT * FROM (
        SELECT p.codigoempleado, e.nombre, p.habilitado
        FROM control_tareas.programadores p JOIN planilla.empleados e ON e.codigo = p.codigoempleado
        WHERE p_opcion = 0 OR p.habilitado
        UNION ALL
        SELECT NULL, 'Sin asignar', true WHERE p_opcion = 2) u
    ORDER BY 2 $$;

CREATE FUNCTION control_tareas.ft_cargar_usuarios_no_registrados()
RETURNS TABLE (codigo varchar, nombre varchar) LANGUAGE sql AS $$
    SELECT e.codigo, e.nombre FROM planilla.empleados e
    WHERE NOT EXISTS (SELECT 1 FROM control_tareas.programadores p WHERE p.codigoempleado = e.codigo)
    ORDER BY e.nombre $$;

-- The people with tasks in a project: their open and total tasks, and the time they logged on it.
CREATE FUNCTION control_tareas.ft_empleados_en_proyectos(proyectoid integer)
RETURNS TABLE (codigo varchar, nombre varchar, abiertas integer, tareas integer, trabajado text) LANGUAGE sql AS $$
    SELECT t.codigoempleado_asignado, e.nombre, count(*) FILTER (WHERE t.abiertocerrado)::integer, count(*)::integer,
           control_tareas.hms((SELECT sum(l.intervalo) FROM control_tareas.logs l JOIN control_tareas.tareas x ON x.tareaid = l.tareaid
                                WHERE x.proyectoid = $1 AND l.codigoempleado = t.codigoempleado_asignado AND NOT l.espera))
    FROM control_tareas.tareas t JOIN planilla.empleados e ON e.codigo = t.codigoempleado_asignado
    WHERE t.proyectoid = $1 AND NOT t.descartada
    GROUP BY t.codigoempleado_asignado, e.nombre ORDER BY e.nombre $$;

-- ---------------------------------------------------------------------------------------------------------------
-- Projects
-- ---------------------------------------------------------------------------------------------------------------
CREATE FUNCTION control_tareas.ft_recuperar_proyecto(p_proyectoid bigint)
RETURNS TABLE (titulo varchar, descripcion text, fechainicio timestamp, codigoresponsable varchar, fechameta timestamp,
               codigo_creo_proyecto varchar, estado boolean, proyectoid integer, proyectovida integer,
               fechacerrado timestamp, emergencia boolean) LANGUAGE sql AS $$
    SELECT p.titulo, p.descripcion, p.fechainicio, coalesce(p.codigoresponsable, ''), p.fechameta,
           coalesce(p.codigo_creo_proyecto, ''), p.estado, p.proyectoid, p.proyectovida,
           coalesce(p.fechacerrado, '0001-01-01'), p.emergencia
    FROM control_tareas.proyectos p WHERE p.proyectoid = p_proyectoid $$;

-- p_opcion 1: every project; 2: those the employee is responsible for, created, or has tasks in.
CREATE FUNCTION control_tareas.f_lista_proyectos(p_codigoempleado varchar, p_opcion integer)
RETURNS SETOF control_tareas.v_proyectos LANGUAGE sql AS $$
    SELECT * FROM control_tareas.v_proyectos p
    WHERE p_opcion = 1 OR p.codigoresponsable = p_codigoempleado OR p.codigo_creo_proyecto = p_codigoempleado
       OR EXISTS (SELECT 1 FROM control_tareas.tareas t
                  WHERE t.proyectoid = p.proyectoid AND t.codigoempleado_asignado = p_codigoempleado)
    ORDER BY p.proyectoid DESC $$;

-- p_opc 1: the projects not closed; 2: all.
CREATE FUNCTION control_tareas.ft_proyectoscombo(p_opc integer)
RETURNS SETOF control_tareas.v_proyectos LANGUAGE sql AS $$
    SELECT * FROM control_tareas.v_proyectos p WHERE p_opc = 2 OR p.proyectovida <> 3 ORDER BY p.titulo $$;

CREATE FUNCTION control_tareas.f_siguienteproyecto(p_titulo varchar, p_descripcion varchar, p_fechainicio timestamp,
                                                   p_codigoresponsable varchar, p_fechameta timestamp,
                                                   p_codigo_creo_proyecto varchar, p_estado boolean, p_emergencia boolean)
RETURNS integer LANGUAGE sql AS $$
    WITH n AS (UPDATE control_tareas.tablaids SET idsiguiente = idsiguiente + 1 WHERE tabla = 'proyectos'
               RETURNING idsiguiente - 1 AS id)
    INSERT INTO control_tareas.proyectos (proyectoid, titulo, descripcion, fechainicio, codigoresponsable, fechameta,
                                          codigo_creo_proyecto, estado, emergencia)
    SELECT n.id, p_titulo, p_descripcion, p_fechainicio, nullif(p_codigoresponsable, ''), p_fechameta,
           p_codigo_creo_proyecto, p_estado, p_emergencia FROM n
    RETURNING proyectoid $$;

CREATE FUNCTION control_tareas.ft_consulta_tareas_pendientes_proyectos(p_proyecto integer)
RETURNS boolean LANGUAGE sql AS $$
    SELECT EXISTS (SELECT 1 FROM control_tareas.tareas t
                   WHERE t.proyectoid = p_proyecto AND t.abiertocerrado AND NOT t.descartada) $$;

-- A project can be closed when it is not closed yet and has no open task left.
CREATE FUNCTION control_tareas.ft_condicion_cerrar_proyectos(p_proyecto integer)
RETURNS boolean LANGUAGE sql AS $$
    SELECT p.proyectovida <> 3 AND NOT control_tareas.ft_consulta_tareas_pendientes_proyectos(p_proyecto)
    FROM control_tareas.proyectos p WHERE p.proyectoid = p_proyecto $$;

CREATE FUNCTION control_tareas.ft_cerrartareas(p_proyecto integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.tareas SET abiertocerrado = false, estado = 4
    WHERE proyectoid = p_proyecto AND abiertocerrado AND NOT descartada $$;

CREATE FUNCTION control_tareas.ft_cerrar_proyecto(p_proyecto integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.proyectos SET proyectovida = 3, fechacerrado = now() WHERE proyectoid = p_proyecto $$;

-- The tasks of a project whose clock is running (they keep a project from being closed).
CREATE FUNCTION control_tareas.ft_tareas_en_progreso_proyecto_cerrar(p_proyectoid integer)
RETURNS SETOF integer LANGUAGE sql AS $$
    SELECT t.tareaid FROM control_tareas.tareas t WHERE t.proyectoid = p_proyectoid AND t.activa ORDER BY 1 $$;

-- A new task puts its project under way.
CREATE FUNCTION control_tareas.ft_activador_proyectos(p_tareaid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.proyectos p SET proyectovida = 2
    FROM control_tareas.tareas t WHERE t.tareaid = p_tareaid AND p.proyectoid = t.proyectoid AND p.proyectovida = 1 $$;

-- ---------------------------------------------------------------------------------------------------------------
-- Tasks
-- ---------------------------------------------------------------------------------------------------------------
CREATE FUNCTION control_tareas.ft_recuperar_tarea(p_tareaid integer)
RETURNS TABLE (proyectoid integer, fechacreada date, fechaasignada date, codigoempleado_creo varchar,
               codigoempleado_asigno varchar, fechameta date, descripcion text, abiertocerrado boolean,
               tiemporestante text, prioridad integer, codigoempleado_asignado varchar, estado integer,
               tiempoestimado text, titulo varchar, tareaid integer, horainiciotrabajo timestamp,
               enplanificacion boolean, secuencia integer, proyectocerrado boolean, fechatrabajo date, grupo varchar)
LANGUAGE sql AS $$
    SELECT t.proyectoid, t.fechacreada, coalesce(t.fechaasignada, t.fechacreada), coalesce(t.codigoempleado_creo, ''),
           coalesce(t.codigoempleado_asigno, ''), t.fechameta, t.descripcion, t.abiertocerrado, v.tiemporestante,
           t.prioridad, coalesce(t.codigoempleado_asignado, ''), t.estado, v.tiempoestimado, t.titulo, t.tareaid,
           coalesce(t.horainiciotrabajo, '0001-01-01'), t.enplanificacion, t.secuencia, v.proyectocerrado,
           coalesce(t.fechatrabajo, '0001-01-01'), t.grupo
    FROM control_tareas.tareas t JOIN control_tareas.v_tareas v ON v.tareaid = t.tareaid
    WHERE t.tareaid = p_tareaid $$;

CREATE FUNCTION control_tareas.f_siguientetarea(p_proyectoid integer, p_fechaasignada date, p_codigoempleado_creo varchar,
                                                p_codigoempleado_asigno varchar, p_fechameta date, p_descripcion varchar,
                                                p_prioridad integer, p_codigoempleado_asignado varchar, p_estado integer,
                                                p_tiempoestimado varchar, p_titulo varchar, p_enplanificacion boolean,
                                                p_essubtarea boolean, p_fechatrabajo varchar)
RETURNS integer LANGUAGE sql AS $$
    WITH n AS (UPDATE control_tareas.tablaids SET idsiguiente = idsiguiente + 1 WHERE tabla = 'tareas'
               RETURNING idsiguiente - 1 AS id)
    INSERT INTO control_tareas.tareas (tareaid, proyectoid, fechaasignada, codigoempleado_creo, codigoempleado_asigno,
                                       fechameta, descripcion, prioridad, codigoempleado_asignado, estado, tiempoestimado,
                                       titulo, enplanificacion, essubtarea, fechatrabajo)
    SELECT n.id, p_proyectoid, CASE WHEN nullif(p_codigoempleado_asignado, '') IS NOT NULL THEN p_fechaasignada END,
           p_codigoempleado_creo, nullif(p_codigoempleado_asigno, ''), p_fechameta, p_descripcion, p_prioridad,
           nullif(p_codigoempleado_asignado, ''), p_estado, p_tiempoestimado::interval, p_titulo, p_enplanificacion,
           p_essubtarea, nullif(p_fechatrabajo, '')::date FROM n
    RETURNING tareaid $$;

CREATE FUNCTION control_tareas.ft_updatetareas(p_proyectoid integer, p_fechaasignada date, p_codigoempleado_creo varchar,
                                               p_codigoempleado_asigno varchar, p_fechameta date, p_descripcion varchar,
                                               p_prioridad integer, p_codigoempleado_asignado varchar, p_estado integer,
                                               p_tiempoestimado varchar, p_titulo varchar, p_abiertocerrado boolean,
                                               p_enplanificacion boolean, p_essubtarea boolean, p_fechatrabajo varchar,
                                               p_tareaid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.tareas SET
        proyectoid = p_proyectoid,
        fechaasignada = CASE WHEN nullif(p_codigoempleado_asignado, '') IS NOT NULL AND p_fechaasignada > '0001-01-01'
                             THEN p_fechaasignada END,
        codigoempleado_creo = p_codigoempleado_creo, codigoempleado_asigno = nullif(p_codigoempleado_asigno, ''),
        fechameta = p_fechameta, descripcion = p_descripcion, prioridad = p_prioridad,
        codigoempleado_asignado = nullif(p_codigoempleado_asignado, ''), estado = p_estado,
        tiempoestimado = p_tiempoestimado::interval, titulo = p_titulo, abiertocerrado = p_abiertocerrado,
        enplanificacion = p_enplanificacion, essubtarea = p_essubtarea, fechatrabajo = nullif(p_fechatrabajo, '')::date
    WHERE tareaid = p_tareaid $$;

CREATE FUNCTION control_tareas.ft_generar_tarea_desde_proforma(pfechacreada date, pcodigoempleado_creo varchar,
                                                               pdescripcion varchar, pestado integer,
                                                               ptiempoestimado interval, proyecto_id integer)
RETURNS integer LANGUAGE sql AS $$
    WITH n AS (UPDATE control_tareas.tablaids SET idsiguiente = idsiguiente + 1 WHERE tabla = 'tareas'
               RETURNING idsiguiente - 1 AS id)
    INSERT INTO control_tareas.tareas (tareaid, proyectoid, fechacreada, codigoempleado_creo, fechameta, descripcion,
                                       titulo, estado, tiempoestimado, enplanificacion)
    SELECT n.id, proyecto_id, pfechacreada, pcodigoempleado_creo, p.fechameta::date, pdescripcion, pdescripcion, pestado,
           ptiempoestimado, true
    FROM n, control_tareas.proyectos p WHERE p.proyectoid = proyecto_id
    RETURNING tareaid $$;

CREATE FUNCTION control_tareas.f_actualizar_indices(p_secuencia integer, p_tareaid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.tareas SET secuencia = p_secuencia WHERE tareaid = p_tareaid $$;

CREATE FUNCTION control_tareas.ft_insertargrupo(p_tareaid integer, p_grupo varchar, p_orden integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO control_tareas.grupos_tareas (grupo, orden) SELECT p_grupo, p_orden WHERE p_grupo <> ''
    ON CONFLICT (grupo) DO NOTHING;
    UPDATE control_tareas.tareas SET grupo = p_grupo WHERE tareaid = p_tareaid $$;

-- The time of the running work session (zero while the task's clock is stopped).
CREATE FUNCTION control_tareas.f_tiempotrabajado(p_tareaid integer)
RETURNS interval LANGUAGE sql AS $$
    SELECT CASE WHEN t.activa THEN date_trunc('second', now()::timestamp - t.horainiciotrabajo) ELSE '0' END
    FROM control_tareas.tareas t WHERE t.tareaid = p_tareaid $$;

-- p_opcion 1: the tasks of project p_id; 2: task p_id. Estimated, logged (by p_codigoempleado when given) and
-- extra time (logged beyond the estimate).
CREATE FUNCTION control_tareas.f_horas(p_opcion integer, p_id integer, p_codigoempleado varchar)
RETURNS TABLE (estimado interval, trabajado interval, extra interval) LANGUAGE sql AS $$
    SELECT e, w, greatest(w - e, '0') FROM (
        SELECT coalesce(sum(t.tiempoestimado), '0') AS e,
               coalesce((SELECT sum(l.intervalo) FROM control_tareas.logs l JOIN control_tareas.tareas x ON x.tareaid = l.tareaid
                         WHERE NOT l.espera AND (p_codigoempleado IS NULL OR p_codigoempleado = '' OR l.codigoempleado = p_codigoempleado)
                           AND CASE WHEN p_opcion = 1 THEN x.proyectoid = p_id ELSE x.tareaid = p_id END), '0') AS w
        FROM control_tareas.tareas t
        WHERE NOT t.descartada AND CASE WHEN p_opcion = 1 THEN t.proyectoid = p_id ELSE t.tareaid = p_id END) h $$;

-- The user's tasks (open first).
CREATE FUNCTION control_tareas.ft_lista_tarea_usuarios(p_codigoempleado varchar)
RETURNS SETOF control_tareas.v_tareas LANGUAGE sql AS $$
    SELECT l.* FROM control_tareas.v_tareas l JOIN control_tareas.tareas v ON v.tareaid = l.tareaid
    WHERE v.codigoempleado_asignado = p_codigoempleado AND NOT v.descartada
    ORDER BY v.abiertocerrado DESC, v.secuencia, v.fechameta, v.tareaid $$;

-- The user's open tasks in the order that the user gave them.
CREATE FUNCTION control_tareas.f_lista_tareas_usuario_secuencia(p_codigoempleado varchar)
RETURNS SETOF control_tareas.v_tareas LANGUAGE sql AS $$
    SELECT l.* FROM control_tareas.v_tareas l JOIN control_tareas.tareas v ON v.tareaid = l.tareaid
    WHERE v.codigoempleado_asignado = p_codigoempleado AND v.abiertocerrado AND NOT v.descartada
    ORDER BY v.secuencia, v.tareaid $$;

CREATE FUNCTION control_tareas.ft_tareas_proyecto(p_proyectoid integer)
RETURNS SETOF control_tareas.v_tareas LANGUAGE sql AS $$
    SELECT l.* FROM control_tareas.v_tareas l JOIN control_tareas.tareas v ON v.tareaid = l.tareaid
    WHERE v.proyectoid = p_proyectoid AND NOT v.descartada ORDER BY v.tareaid $$;

-- p_opc 1: the tasks that the employee assigned to others; 2: those that the employee created. Optionally of one project.
CREATE FUNCTION control_tareas.ft_tareas_asignadas(p_codigoempleado varchar, p_opc integer, p_proyectoid integer)
RETURNS SETOF control_tareas.v_tareas LANGUAGE sql AS $$
    SELECT l.* FROM control_tareas.v_tareas l JOIN control_tareas.tareas v ON v.tareaid = l.tareaid
    WHERE NOT v.descartada AND (p_proyectoid IS NULL OR v.proyectoid = p_proyectoid)
      AND CASE WHEN p_opc = 1 THEN v.codigoempleado_asigno = p_codigoempleado ELSE v.codigoempleado_creo = p_codigoempleado END
    ORDER BY v.abiertocerrado DESC, v.tareaid $$;

CREATE FUNCTION control_tareas.ft_tareas_abiertas_cerradas(p_proyectoid integer)
RETURNS TABLE (abiertas integer, cerradas integer, total integer) LANGUAGE sql AS $$
    SELECT count(*) FILTER (WHERE t.abiertocerrado)::integer, count(*) FILTER (WHERE NOT t.abiertocerrado)::integer,
           count(*)::integer
    FROM control_tareas.tareas t WHERE t.proyectoid = p_proyectoid AND NOT t.descartada $$;

CREATE FUNCTION control_tareas.f_noasignadas()
RETURNS SETOF control_tareas.v_tareas LANGUAGE sql AS $$
    SELECT l.* FROM control_tareas.v_tareas l JOIN control_tareas.tareas v ON v.tareaid = l.tareaid
    WHERE v.codigoempleado_asignado IS NULL AND v.abiertocerrado AND NOT v.descartada ORDER BY v.tareaid $$;

-- The user's tasks whose clock is running.
CREATE FUNCTION control_tareas.f_tareasid_asignadas(p_codigoempleado varchar)
RETURNS SETOF integer LANGUAGE sql AS $$
    SELECT t.tareaid FROM control_tareas.tareas t WHERE t.codigoempleado_asignado = p_codigoempleado AND t.activa ORDER BY 1 $$;

CREATE FUNCTION control_tareas.ft_descartar_tarea(p_tareaid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.tareas SET descartada = true, abiertocerrado = false WHERE tareaid = p_tareaid $$;

-- Hands the task to another user (p_codigo null: back to the unassigned tasks); its clock stops.
CREATE FUNCTION control_tareas.ft_reasignar_tarea_movimineto(p_codigo varchar, p_tareaid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.tareas
    SET codigoempleado_asignado = p_codigo, fechaasignada = CASE WHEN p_codigo IS NULL THEN NULL ELSE current_date END,
        estado = CASE WHEN p_codigo IS NULL THEN 1 ELSE 5 END, activa = false, horainiciotrabajo = NULL, horaenproceso = NULL
    WHERE tareaid = p_tareaid $$;

CREATE FUNCTION control_tareas.ft_devuelve_grupos_tareas()
RETURNS TABLE (grupo varchar, orden integer) LANGUAGE sql AS $$
    SELECT g.grupo, g.orden FROM control_tareas.grupos_tareas g ORDER BY g.orden, g.grupo $$;

-- The Saturdays of this year (and the week around its turns).
CREATE FUNCTION control_tareas.ft_sabadosyear()
RETURNS TABLE (fecha text, date date) LANGUAGE sql AS $$
    SELECT to_char(d, 'DD/MM/YYYY'), d::date
    FROM generate_series(date_trunc('year', now()) - interval '7 days', date_trunc('year', now()) + interval '1 year 7 days',
                         interval '1 day') d
    WHERE extract(dow FROM d) = 6 $$;

CREATE FUNCTION control_tareas.ft_list_motivos()
RETURNS TABLE (motivoid integer, descripcion varchar) LANGUAGE sql AS $$
    SELECT m.motivoid, m.descripcion FROM control_tareas.motivos m ORDER BY 1 $$;

-- ---------------------------------------------------------------------------------------------------------------
-- Work logs
-- ---------------------------------------------------------------------------------------------------------------
CREATE FUNCTION control_tareas.f_nuevologs(p_tareaid integer, p_horainicio timestamp, p_horafin timestamp, p_motivoid integer,
                                           p_intervalo interval, p_codigoempleado varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO control_tareas.logs (tareaid, horainicio, horafin, motivoid, intervalo, codigoempleado)
    VALUES (p_tareaid, p_horainicio, p_horafin, p_motivoid, date_trunc('second', p_intervalo), p_codigoempleado) $$;

-- Opens a waiting log: the task waits from now for the reason given, until f_update_log closes it.
CREATE FUNCTION control_tareas.f_insertar_logs_espera(p_tareaid integer, p_motivoid integer, p_codigoempleado varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO control_tareas.logs (tareaid, horainicio, motivoid, codigoempleado, espera)
    VALUES (p_tareaid, date_trunc('second', now()::timestamp), p_motivoid, p_codigoempleado, true) $$;

CREATE FUNCTION control_tareas.f_update_log(p_tareaid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.logs SET horafin = date_trunc('second', now()::timestamp),
                                   intervalo = date_trunc('second', now()::timestamp) - horainicio
    WHERE tareaid = p_tareaid AND espera AND horafin IS NULL $$;

CREATE FUNCTION control_tareas.f_logs_de_tarea(p_tareaid integer)
RETURNS TABLE (logid integer, tareaid integer, horainicio timestamp, horafin timestamp, intervalo text, motivoid integer,
               descripcion varchar, asignado varchar) LANGUAGE sql AS $$
    SELECT l.logid, l.tareaid, l.horainicio, l.horafin, control_tareas.hms(l.intervalo), l.motivoid,
           CASE WHEN l.espera THEN 'Espera: ' ELSE '' END || coalesce(m.descripcion, ''), e.nombre
    FROM control_tareas.logs l
    LEFT JOIN control_tareas.motivos m ON m.motivoid = l.motivoid
    LEFT JOIN planilla.empleados e ON e.codigo = l.codigoempleado
    WHERE l.tareaid = p_tareaid ORDER BY l.horainicio $$;

-- ---------------------------------------------------------------------------------------------------------------
-- Tags and mentions
-- ---------------------------------------------------------------------------------------------------------------
CREATE FUNCTION control_tareas.f_nuevatags(p_descripcion varchar, p_tareaid integer, p_proyectoid integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO control_tareas.tags (descripcion, tareaid, proyectoid)
    SELECT p_descripcion, p_tareaid, p_proyectoid
    WHERE NOT EXISTS (SELECT 1 FROM control_tareas.tags g WHERE g.descripcion = p_descripcion
                      AND g.tareaid IS NOT DISTINCT FROM p_tareaid AND g.proyectoid IS NOT DISTINCT FROM p_proyectoid) $$;

-- p_opc 1: the tags of project p_id; 2: those of task p_id.
CREATE FUNCTION control_tareas.ft_tag_asignadas(p_id integer, p_opc integer)
RETURNS TABLE (tags varchar) LANGUAGE sql AS $$
    SELECT g.descripcion FROM control_tareas.tags g
    WHERE CASE WHEN p_opc = 1 THEN g.proyectoid = p_id ELSE g.tareaid = p_id END ORDER BY g.tagid $$;

CREATE FUNCTION control_tareas.f_nuevamencion(p_codigoempleado varchar, p_comentarioid integer, p_proyectoid integer,
                                              p_tareaid integer, p_tipomencion integer, p_crea varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO control_tareas.menciones (codigoempleado, comentarioid, proyectoid, tareaid, tipomencion, crea)
    VALUES (p_codigoempleado, p_comentarioid, p_proyectoid, p_tareaid, p_tipomencion, p_crea) $$;

-- The user's mentions not seen yet.
CREATE FUNCTION control_tareas.ft_mis_menciones(p_codigoempleado varchar)
RETURNS TABLE (mencionid integer, tipo text, tareaid integer, titulo varchar, proyectoid integer, ptitulo varchar,
               comentario text, crea varchar, fecha timestamp) LANGUAGE sql AS $$
    SELECT m.mencionid, CASE m.tipomencion WHEN 1 THEN 'Comentario' ELSE 'Asignacion' END, m.tareaid, t.titulo,
           coalesce(m.proyectoid, t.proyectoid), p.titulo, coalesce(c.comentario, ''), e.nombre, m.fecha
    FROM control_tareas.menciones m
    LEFT JOIN control_tareas.tareas t ON t.tareaid = m.tareaid
    LEFT JOIN control_tareas.proyectos p ON p.proyectoid = coalesce(m.proyectoid, t.proyectoid)
    LEFT JOIN control_tareas.comentarios c ON c.comentarioid = m.comentarioid
    LEFT JOIN planilla.empleados e ON e.codigo = m.crea
    WHERE m.codigoempleado = p_codigoempleado AND NOT m.visto ORDER BY m.fecha DESC, m.mencionid DESC $$;

-- ---------------------------------------------------------------------------------------------------------------
-- Comments and images
-- ---------------------------------------------------------------------------------------------------------------
-- p_tipo 1 (tipoComentario.TAREAS): the comments of task p_id; 2 (PROYECTO): all of project p_id.
CREATE FUNCTION control_tareas.ft_comentarios_tarea_proyecto(p_id integer, p_tipo integer)
RETURNS TABLE (comentarioid integer, proyectoid integer, tareaid integer, usuario varchar, fecha timestamp,
               comentario text, imagenes boolean) LANGUAGE sql AS $$
    SELECT c.comentarioid, c.proyectoid, c.tareaid, e.nombre, c.fecha, c.comentario,
           EXISTS (SELECT 1 FROM control_tareas.imagenes i WHERE i.tipoadjunto = 3 AND i.adjuntoid = c.comentarioid)
    FROM control_tareas.comentarios c LEFT JOIN planilla.empleados e ON e.codigo = c.codigoempleado
    WHERE c.estado AND CASE WHEN p_tipo = 1 THEN c.tareaid = p_id ELSE c.proyectoid = p_id END
    ORDER BY c.fecha, c.comentarioid $$;

CREATE FUNCTION control_tareas.ft_publicar_comentario(p_codigoempleado varchar, p_comentario varchar, p_estado boolean,
                                                      p_tareaid integer, p_proyectoid integer)
RETURNS integer LANGUAGE sql AS $$
    WITH n AS (UPDATE control_tareas.tablaids SET idsiguiente = idsiguiente + 1 WHERE tabla = 'comentarios'
               RETURNING idsiguiente - 1 AS id)
    INSERT INTO control_tareas.comentarios (comentarioid, codigoempleado, comentario, estado, tareaid, proyectoid)
    SELECT n.id, p_codigoempleado, p_comentario, p_estado, p_tareaid,
           coalesce(p_proyectoid, (SELECT t.proyectoid FROM control_tareas.tareas t WHERE t.tareaid = p_tareaid)) FROM n
    RETURNING comentarioid $$;

-- The comments in which the employee was mentioned.
CREATE FUNCTION control_tareas.ft_comentario_existo(p_codigoempleado varchar)
RETURNS SETOF integer LANGUAGE sql AS $$
    SELECT DISTINCT m.comentarioid FROM control_tareas.menciones m
    WHERE m.codigoempleado = p_codigoempleado AND m.comentarioid IS NOT NULL ORDER BY 1 $$;

-- The project's and the task's titles of what an image is attached to (p_tipo as tipos_imagenes).
CREATE FUNCTION control_tareas.ft_proyecto_tarea_comentario(p_id integer, p_tipo integer)
RETURNS TABLE (proyecto varchar, tarea varchar) LANGUAGE sql AS $$
    SELECT coalesce(p.titulo, ''), coalesce(t.titulo, '')
    FROM (SELECT CASE p_tipo WHEN 1 THEN p_id WHEN 2 THEN (SELECT x.proyectoid FROM control_tareas.tareas x WHERE x.tareaid = p_id)
                 ELSE (SELECT c.proyectoid FROM control_tareas.comentarios c WHERE c.comentarioid = p_id) END AS proyectoid,
                 CASE p_tipo WHEN 2 THEN p_id WHEN 3 THEN (SELECT c.tareaid FROM control_tareas.comentarios c WHERE c.comentarioid = p_id)
                 END AS tareaid) k
    LEFT JOIN control_tareas.proyectos p ON p.proyectoid = k.proyectoid
    LEFT JOIN control_tareas.tareas t ON t.tareaid = k.tareaid $$;

CREATE FUNCTION control_tareas.ft_guardar_imagen(p_url varchar, p_adjuntoid integer, p_tipoadjunto integer, p_nombre varchar,
                                                 p_codigoempleado varchar)
RETURNS integer LANGUAGE sql AS $$
    WITH n AS (UPDATE control_tareas.tablaids SET idsiguiente = idsiguiente + 1 WHERE tabla = 'imagenes'
               RETURNING idsiguiente - 1 AS id)
    INSERT INTO control_tareas.imagenes (imagenid, url, adjuntoid, tipoadjunto, nombre, codigoempleado)
    SELECT n.id, p_url, p_adjuntoid, p_tipoadjunto, p_nombre, p_codigoempleado FROM n
    RETURNING imagenid $$;

CREATE FUNCTION control_tareas.ft_recuperar_imagenes(p_id integer, p_tipo integer)
RETURNS TABLE (url text, nombre varchar) LANGUAGE sql AS $$
    SELECT i.url, i.nombre FROM control_tareas.imagenes i
    WHERE i.adjuntoid = p_id AND i.tipoadjunto = p_tipo ORDER BY i.imagenid $$;

-- ---------------------------------------------------------------------------------------------------------------
-- The week's plan and review
-- ---------------------------------------------------------------------------------------------------------------
-- Puts the task, as given, in the plan of the week that ends on p_historialid.
CREATE FUNCTION control_tareas.ft_nueva_tarea_historialv2(
    p_tareaid integer, p_proyectoid integer, p_fechacreada date, p_fechaasignada date, p_codigoempleado_creo varchar,
    p_codigoempleado_asignado varchar, p_fechameta date, p_descripcion varchar, p_abiertocerrado boolean,
    p_tiemporestante interval, p_prioridad integer, p_codigoempleado_asigno varchar, p_estado integer,
    p_tiempoestimado interval, p_titulo varchar, p_enplanificasion boolean, p_secuencia integer, p_historialid date)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO control_tareas.historial_semanal AS h (historialid, tareaid, proyectoid, fechacreada, fechaasignada,
        codigoempleado_creo, codigoempleado_asignado, fechameta, descripcion, abiertocerrado, tiemporestante, prioridad,
        codigoempleado_asigno, estado, tiempoestimado, titulo, enplanificacion, secuencia)
    VALUES (control_tareas.sabado(p_historialid), p_tareaid, p_proyectoid, p_fechacreada, p_fechaasignada,
        p_codigoempleado_creo, nullif(p_codigoempleado_asignado, ''), p_fechameta, p_descripcion, p_abiertocerrado,
        p_tiemporestante, p_prioridad, nullif(p_codigoempleado_asigno, ''), p_estado, p_tiempoestimado, p_titulo,
        p_enplanificasion, p_secuencia)
    ON CONFLICT (historialid, tareaid) DO UPDATE SET
        codigoempleado_asignado = excluded.codigoempleado_asignado, codigoempleado_asigno = excluded.codigoempleado_asigno,
        fechameta = excluded.fechameta, estado = excluded.estado, tiempoestimado = excluded.tiempoestimado,
        titulo = excluded.titulo, enplanificacion = excluded.enplanificacion, reasignada = false, fecharegistro = now() $$;

-- Same, in the plan of the week of the task's goal date.
CREATE FUNCTION control_tareas.ft_nueva_tarea_historial(
    p_tareaid integer, p_proyectoid integer, p_fechacreada date, p_fechaasignada date, p_codigoempleado_creo varchar,
    p_codigoempleado_asignado varchar, p_fechameta date, p_descripcion varchar, p_abiertocerrado boolean,
    p_tiemporestante interval, p_prioridad integer, p_codigoempleado_asigno varchar, p_estado integer,
    p_tiempoestimado interval, p_titulo varchar, p_enplanificasion boolean, p_secuencia integer)
RETURNS void LANGUAGE sql AS $$
    SELECT control_tareas.ft_nueva_tarea_historialv2(p_tareaid, p_proyectoid, p_fechacreada, p_fechaasignada,
        p_codigoempleado_creo, p_codigoempleado_asignado, p_fechameta, p_descripcion, p_abiertocerrado, p_tiemporestante,
        p_prioridad, p_codigoempleado_asigno, p_estado, p_tiempoestimado, p_titulo, p_enplanificasion, p_secuencia,
        p_fechameta) $$;

-- Moves an unfinished task to the week of p_fechameta: its goal date changes, the earlier weeks mark it reassigned.
CREATE FUNCTION control_tareas.ft_reasignar_tarea(
    p_tareaid integer, p_proyectoid integer, p_fechacreada date, p_fechaasignada date, p_codigoempleado_creo varchar,
    p_codigoempleado_asignado varchar, p_fechameta date, p_descripcion varchar, p_abiertocerrado boolean,
    p_tiemporestante interval, p_prioridad integer, p_codigoempleado_asigno varchar, p_estado integer,
    p_tiempoestimado interval, p_titulo varchar, p_enplanificasion boolean)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.historial_semanal SET reasignada = true
    WHERE tareaid = p_tareaid AND historialid < control_tareas.sabado(p_fechameta);
    UPDATE control_tareas.tareas SET fechameta = p_fechameta WHERE tareaid = p_tareaid;
    SELECT control_tareas.ft_nueva_tarea_historialv2(p_tareaid, p_proyectoid, p_fechacreada, p_fechaasignada,
        p_codigoempleado_creo, p_codigoempleado_asignado, p_fechameta, p_descripcion, p_abiertocerrado, p_tiemporestante,
        p_prioridad, p_codigoempleado_asigno, p_estado, p_tiempoestimado, p_titulo, p_enplanificasion,
        (SELECT t.secuencia FROM control_tareas.tareas t WHERE t.tareaid = p_tareaid), p_fechameta) $$;

-- The week's plan (p_opc 1: everyone; 2: the employee's), with each task's current state.
CREATE FUNCTION control_tareas.ft_tareas_historial_semanal(p_fecha date, p_opc integer, p_codigoempleado varchar)
RETURNS TABLE (h_tareaid integer, h_titulo varchar, h_asignado varchar, h_proyectoid integer, h_abiertocerrado boolean,
               h_codigoasignado varchar, h_estado integer, h_tiempoestimado text) LANGUAGE sql AS $$
    SELECT h.tareaid, h.titulo, e.nombre, h.proyectoid, t.abiertocerrado, h.codigoempleado_asignado, t.estado,
           control_tareas.hms(h.tiempoestimado)
    FROM control_tareas.historial_semanal h
    JOIN control_tareas.tareas t ON t.tareaid = h.tareaid
    LEFT JOIN planilla.empleados e ON e.codigo = h.codigoempleado_asignado
    WHERE h.historialid = control_tareas.sabado(p_fecha) AND (p_opc = 1 OR h.codigoempleado_asignado = p_codigoempleado)
    ORDER BY e.nombre, h.tareaid $$;

-- The time logged in the week per task and employee; a_essubtarea tells whether the task was in the week's plan.
CREATE FUNCTION control_tareas.ft_trabajos_semanal(p_fecha date, p_opc integer, p_codigoempleado varchar)
RETURNS TABLE (a_tareaid integer, a_titulo varchar, a_asignado varchar, a_proyectoid integer, a_abiertocerrado boolean,
               a_codigoasignado varchar, a_estado integer, a_essubtarea boolean, a_trabajado text) LANGUAGE sql AS $$
    SELECT t.tareaid, t.titulo, e.nombre, t.proyectoid, t.abiertocerrado, l.codigoempleado, t.estado,
           EXISTS (SELECT 1 FROM control_tareas.historial_semanal h
                   WHERE h.tareaid = t.tareaid AND h.historialid = control_tareas.sabado(p_fecha)),
           control_tareas.hms(sum(l.intervalo))
    FROM control_tareas.logs l
    JOIN control_tareas.tareas t ON t.tareaid = l.tareaid
    LEFT JOIN planilla.empleados e ON e.codigo = l.codigoempleado
    WHERE NOT l.espera AND l.horainicio >= control_tareas.sabado(p_fecha) - 6 AND l.horainicio < control_tareas.sabado(p_fecha) + 1
      AND (p_opc = 1 OR l.codigoempleado = p_codigoempleado)
    GROUP BY t.tareaid, t.titulo, e.nombre, t.proyectoid, t.abiertocerrado, l.codigoempleado, t.estado
    ORDER BY e.nombre, t.tareaid $$;

-- Tasks planned, of them finished and not, and tasks worked in the week outside the plan.
CREATE FUNCTION control_tareas.ft_estadisticas_de_historial_semanal(p_fecha date, p_opc integer, p_codigoempleado varchar)
RETURNS TABLE (total integer, terminadas integer, sin_terminar integer, extras integer) LANGUAGE sql AS $$
    SELECT count(*)::integer, count(*) FILTER (WHERE NOT t.abiertocerrado OR t.estado = 4)::integer,
           count(*) FILTER (WHERE t.abiertocerrado AND t.estado <> 4)::integer,
           (SELECT count(*)::integer FROM control_tareas.ft_trabajos_semanal(p_fecha, p_opc, p_codigoempleado) w
            WHERE NOT w.a_essubtarea)
    FROM control_tareas.historial_semanal h JOIN control_tareas.tareas t ON t.tareaid = h.tareaid
    WHERE h.historialid = control_tareas.sabado(p_fecha) AND (p_opc = 1 OR h.codigoempleado_asignado = p_codigoempleado) $$;

-- The week's planned tasks still open and not moved to another week (p_opc '1': everyone; '2': p_asignado's).
CREATE FUNCTION control_tareas.ft_tareas_no_finalizadas_semana(p_fecha date, p_asignado varchar, p_opc varchar)
RETURNS TABLE (tareaid integer, titulo varchar, proyectoid integer, estadoid integer, codigoempleado_asignado varchar,
               asignado varchar, tiempoestimado text) LANGUAGE sql AS $$
    SELECT t.tareaid, t.titulo, t.proyectoid, t.estado, t.codigoempleado_asignado, e.nombre, control_tareas.hms(t.tiempoestimado)
    FROM control_tareas.historial_semanal h
    JOIN control_tareas.tareas t ON t.tareaid = h.tareaid
    LEFT JOIN planilla.empleados e ON e.codigo = t.codigoempleado_asignado
    WHERE h.historialid = control_tareas.sabado(p_fecha) AND NOT h.reasignada AND t.abiertocerrado AND t.estado <> 4
      AND NOT t.descartada AND (p_opc = '1' OR t.codigoempleado_asignado = p_asignado)
    ORDER BY e.nombre, t.tareaid $$;

-- ---------------------------------------------------------------------------------------------------------------
-- The weekly reports
-- ---------------------------------------------------------------------------------------------------------------
-- The report's rows: the tasks planned for the week or worked in it (p_opc 1: everyone; 2: p_codigo's).
CREATE FUNCTION control_tareas.semana_filas(p_fecha date, p_opc integer, p_codigo varchar)
RETURNS TABLE (tareaid integer, titulo varchar, proyectoid integer, ptitulo varchar, codigoempleado varchar,
               asignada varchar, planificada boolean, trabajado interval, estimado interval, acumulado interval,
               fecha_finalizada timestamp) LANGUAGE sql AS $$
    SELECT t.tareaid, t.titulo, t.proyectoid, p.titulo, t.codigoempleado_asignado, coalesce(e.nombre, ''),
           h.tareaid IS NOT NULL,
           coalesce((SELECT sum(l.intervalo) FROM control_tareas.logs l WHERE l.tareaid = t.tareaid AND NOT l.espera
                     AND l.horainicio >= control_tareas.sabado(p_fecha) - 6 AND l.horainicio < control_tareas.sabado(p_fecha) + 1), '0'),
           t.tiempoestimado,
           coalesce((SELECT sum(l.intervalo) FROM control_tareas.logs l WHERE l.tareaid = t.tareaid AND NOT l.espera), '0'),
           CASE WHEN NOT t.abiertocerrado THEN (SELECT max(l.horafin) FROM control_tareas.logs l WHERE l.tareaid = t.tareaid) END
    FROM control_tareas.tareas t
    JOIN control_tareas.proyectos p ON p.proyectoid = t.proyectoid
    LEFT JOIN planilla.empleados e ON e.codigo = t.codigoempleado_asignado
    LEFT JOIN control_tareas.historial_semanal h ON h.tareaid = t.tareaid AND h.historialid = control_tareas.sabado(p_fecha)
    WHERE (h.tareaid IS NOT NULL OR EXISTS (SELECT 1 FROM control_tareas.logs l WHERE l.tareaid = t.tareaid AND NOT l.espera
              AND l.horainicio >= control_tareas.sabado(p_fecha) - 6 AND l.horainicio < control_tareas.sabado(p_fecha) + 1))
      AND (p_opc = 1 OR t.codigoempleado_asignado = p_codigo) $$;

CREATE FUNCTION control_tareas.ft_devuelve_tipos_reporte()
RETURNS TABLE (planificada varchar, no_planificada varchar) LANGUAGE sql AS $$
    SELECT (SELECT descripcion FROM control_tareas.tipos_reporte WHERE tipo = 1),
           (SELECT descripcion FROM control_tareas.tipos_reporte WHERE tipo = 2) $$;

CREATE FUNCTION control_tareas.ft_reporte_historial_semanalv2(p_fecha date, p_opc integer, p_usuario varchar)
RETURNS TABLE (titulo varchar, trabajado text, estimado text, acumulado text, ptitulo varchar, asignada varchar,
               planificada varchar, codigoempleado varchar, fecha_finalizada text) LANGUAGE sql AS $$
    SELECT f.titulo, control_tareas.hms(f.trabajado), control_tareas.hms(f.estimado), control_tareas.hms(f.acumulado),
           f.ptitulo, f.asignada, r.descripcion, coalesce(f.codigoempleado, ''),
           coalesce(to_char(f.fecha_finalizada, 'DD/MM/YYYY'), '')
    FROM control_tareas.semana_filas(p_fecha, p_opc, p_usuario) f
    JOIN control_tareas.tipos_reporte r ON r.tipo = CASE WHEN f.planificada THEN 1 ELSE 2 END
    ORDER BY r.descripcion, f.asignada, f.ptitulo, f.tareaid $$;

-- Totals of the planned rows: time logged up to now, in the week, and estimated.
CREATE FUNCTION control_tareas.ft_reporte_totales_tiempo_planeado(p_fecha date, p_opc integer, p_codigo varchar)
RETURNS TABLE (acumulado text, trabajado text, estimado text) LANGUAGE sql AS $$
    SELECT control_tareas.hms(sum(f.acumulado)), control_tareas.hms(sum(f.trabajado)), control_tareas.hms(sum(f.estimado))
    FROM control_tareas.semana_filas(p_fecha, p_opc, p_codigo) f WHERE f.planificada $$;

-- The same of the unplanned rows.
CREATE FUNCTION control_tareas.ft_reporte_totales_tiempos(p_fecha date, p_opc integer, p_codigo varchar)
RETURNS TABLE (acumulado text, trabajado text, estimado text) LANGUAGE sql AS $$
    SELECT control_tareas.hms(sum(f.acumulado)), control_tareas.hms(sum(f.trabajado)), control_tareas.hms(sum(f.estimado))
    FROM control_tareas.semana_filas(p_fecha, p_opc, p_codigo) f WHERE NOT f.planificada $$;

-- p_opc 1-4 count projects, 5-8 tasks; odd ones of the planned rows, even ones of the unplanned; 1, 2, 5 and 6 of
-- everyone, 3, 4, 7 and 8 of employee p_codigo.
CREATE FUNCTION control_tareas.cantidadproyectos(p_fecha date, p_opc integer, p_codigo varchar)
RETURNS integer LANGUAGE sql AS $$
    SELECT CASE WHEN p_opc <= 4 THEN count(DISTINCT f.proyectoid) ELSE count(*) END::integer
    FROM control_tareas.semana_filas(p_fecha, CASE WHEN p_opc IN (3, 4, 7, 8) THEN 2 ELSE 1 END, p_codigo) f
    WHERE f.planificada = (p_opc % 2 = 1) $$;

-- The precise report: each work session that the employee logged in the week.
CREATE FUNCTION control_tareas.ft_reporte_preciso(p_fecha date, p_codigo varchar)
RETURNS TABLE (dia text, titulo varchar, ptitulo varchar, horainicio text, horafin text, motivo varchar, horas numeric)
LANGUAGE sql AS $$
    SELECT to_char(l.horainicio, 'DD/MM/YYYY'), t.titulo, p.titulo, to_char(l.horainicio, 'HH24:MI'),
           coalesce(to_char(l.horafin, 'HH24:MI'), ''), coalesce(m.descripcion, ''),
           (extract(epoch FROM l.intervalo) / 3600)::numeric
    FROM control_tareas.logs l
    JOIN control_tareas.tareas t ON t.tareaid = l.tareaid
    JOIN control_tareas.proyectos p ON p.proyectoid = t.proyectoid
    LEFT JOIN control_tareas.motivos m ON m.motivoid = l.motivoid
    WHERE NOT l.espera AND l.codigoempleado = p_codigo
      AND l.horainicio >= control_tareas.sabado(p_fecha) - 6 AND l.horainicio < control_tareas.sabado(p_fecha) + 1
    ORDER BY l.horainicio $$;

-- ---------------------------------------------------------------------------------------------------------------
-- Task templates
-- ---------------------------------------------------------------------------------------------------------------
CREATE FUNCTION control_tareas.ft_recuperar_registro(p_tarea_id integer)
RETURNS TABLE (tareaid integer, fechacreada date, codigoempleado_creo varchar, tiempoestimado text, tarea_generada boolean,
               descripcion varchar, grupo_id integer, orden integer) LANGUAGE sql AS $$
    SELECT p.tareaid, p.fechacreada, p.codigoempleado_creo, control_tareas.hms(p.tiempoestimado), p.tarea_generada,
           p.descripcion, p.grupo_id, p.orden
    FROM control_tareas.tareas_proforma p WHERE p.tareaid = p_tarea_id $$;

CREATE FUNCTION control_tareas.ft_crear_tarea_proforma(p_codigoempleado_creo varchar, p_tiempoestimado interval,
                                                       p_descripcion varchar, p_gupo_id integer)
RETURNS integer LANGUAGE sql AS $$
    INSERT INTO control_tareas.tareas_proforma (codigoempleado_creo, tiempoestimado, descripcion, grupo_id, orden)
    SELECT p_codigoempleado_creo, p_tiempoestimado, p_descripcion, p_gupo_id, coalesce(max(p.orden), 0) + 1
    FROM control_tareas.tareas_proforma p WHERE p.grupo_id = p_gupo_id
    RETURNING tareaid $$;

CREATE FUNCTION control_tareas.ft_update_tarea_proforma(ptareaid integer, pfechacreada date, pcodigoempleado_creo varchar,
                                                        ptiempoestimado interval, ptarea_generada boolean,
                                                        pdescripcion varchar, pgrupo_id integer, porden integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.tareas_proforma SET fechacreada = pfechacreada, codigoempleado_creo = pcodigoempleado_creo,
        tiempoestimado = ptiempoestimado, tarea_generada = ptarea_generada, descripcion = pdescripcion,
        grupo_id = pgrupo_id, orden = porden
    WHERE tareaid = ptareaid $$;

CREATE FUNCTION control_tareas.ft_generar_tarea_proforma(ptareaid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE control_tareas.tareas_proforma SET tarea_generada = true WHERE tareaid = ptareaid $$;

CREATE FUNCTION control_tareas.ft_eliminar_tarea_proforma(ptareaid integer)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM control_tareas.tareas_proforma WHERE tareaid = ptareaid $$;

-- A new group's number: after every group in use, so that a group number belongs to one employee.
CREATE FUNCTION control_tareas.ft_devuelve_next_tab(p_codigo varchar)
RETURNS integer LANGUAGE sql AS $$
    SELECT coalesce(max(p.grupo_id), 0) + 1 FROM control_tareas.tareas_proforma p $$;

CREATE FUNCTION control_tareas.f_gruposcreados(p_codigoempleado varchar)
RETURNS SETOF integer LANGUAGE sql AS $$
    SELECT DISTINCT p.grupo_id FROM control_tareas.tareas_proforma p WHERE p.codigoempleado_creo = p_codigoempleado ORDER BY 1 $$;

CREATE FUNCTION control_tareas.ft_recuperar_detalle_tareas_proforma(p_grupo integer, p_codigo_empleado varchar)
RETURNS TABLE (tareaid integer, fechacreada date, codigoempleado_creo varchar, tiempoestimado interval,
               tarea_generada boolean, descripcion varchar, gupo_id integer, orden integer) LANGUAGE sql AS $$
    SELECT p.tareaid, p.fechacreada, p.codigoempleado_creo, p.tiempoestimado, p.tarea_generada, p.descripcion,
           p.grupo_id, p.orden
    FROM control_tareas.tareas_proforma p
    WHERE p.grupo_id = p_grupo AND p.codigoempleado_creo = p_codigo_empleado ORDER BY p.orden, p.tareaid $$;
