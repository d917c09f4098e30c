-- Schema pocketpc (008): handhelds, the print and requisition servers they talk to, and the handheld PINs.
CREATE SCHEMA pocketpc;

CREATE TABLE pocketpc.clientes_moviles (
    pc_id serial PRIMARY KEY,
    mac_address varchar NOT NULL,
    pc_descripcion varchar NOT NULL,
    sucursal_predeterminada varchar NOT NULL,
    hilo_escucha_requisiciones varchar NOT NULL DEFAULT 'True' -- the screen sends the flag as text
);

CREATE TABLE pocketpc.servidor (
    pc_id serial PRIMARY KEY,
    sucursal varchar NOT NULL,
    direccionip varchar NOT NULL,
    puertoimpresion int NOT NULL,
    puertorequisiciones int NOT NULL,
    impresora_predeterminada varchar NOT NULL,
    requisicion_ultima_sincronizacion timestamp,
    tiempo_refrescado_milisegundo int NOT NULL
);

CREATE TABLE pocketpc.usuarios_handhelds (
    id serial PRIMARY KEY,
    codigo_empleado varchar NOT NULL UNIQUE REFERENCES public.empleados,
    pin varchar(4) NOT NULL
);

CREATE FUNCTION pocketpc.sp_devuelve_detalle_handhelds()
RETURNS TABLE (pc_id int, mac_address varchar, pc_descripcion varchar, sucursal_predeterminada varchar,
               hilo_escucha_requisiciones boolean)
LANGUAGE sql AS $$
    SELECT c.pc_id, c.mac_address, c.pc_descripcion, c.sucursal_predeterminada, c.hilo_escucha_requisiciones::boolean
    FROM pocketpc.clientes_moviles c ORDER BY c.pc_id;
$$;

CREATE FUNCTION pocketpc.ft_hab_devuelve_usuarios_handhelds()
RETURNS TABLE (id int, codigo_empleado varchar, nombre_empleado varchar, pin varchar)
LANGUAGE sql AS $$
    SELECT u.id, u.codigo_empleado, e.nombre_empleado, u.pin::varchar
    FROM pocketpc.usuarios_handhelds u JOIN public.empleados e ON e.codigo_empleado = u.codigo_empleado
    ORDER BY u.id;
$$;

-- Gives the employee this PIN: a new row, or the employee's row updated.
CREATE FUNCTION pocketpc.inserta_o_actualiza_usuario_handhelds(p_codigo_empleado varchar, p_pin varchar)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO pocketpc.usuarios_handhelds (codigo_empleado, pin) VALUES (p_codigo_empleado, p_pin)
    ON CONFLICT (codigo_empleado) DO UPDATE SET pin = EXCLUDED.pin;
$$;
