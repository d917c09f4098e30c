-- Schema accounts (006): contacts, the expert customers (mechanics) related to workshops, their enrolled fingerprints
-- (whose ids are the registrations of the cloud matching service) and their unenrolments. Photos are paths in the file
-- storage (public.configuracion_almacenamiento).
CREATE SCHEMA accounts;

CREATE TABLE accounts.contactos (
    id_contacto serial PRIMARY KEY,
    identificacion varchar NOT NULL,
    nombre varchar NOT NULL,
    telefono varchar NOT NULL DEFAULT '',
    correo varchar NOT NULL DEFAULT '',
    direccion varchar NOT NULL DEFAULT '',
    foto_contacto varchar NOT NULL DEFAULT '',
    foto_caja varchar NOT NULL DEFAULT '',
    foto_taller varchar NOT NULL DEFAULT ''
);

-- id_cliente is the expert customer's loyalty id (an invoice's cliente_experto_id).
CREATE TABLE accounts.clientes_expertos (
    id_cliente int PRIMARY KEY,
    id_contacto int NOT NULL REFERENCES accounts.contactos,
    taller varchar NOT NULL DEFAULT '',
    codigo_nl varchar NOT NULL DEFAULT '',
    codigo_nc varchar NOT NULL DEFAULT '',
    relacion_aprobada boolean NOT NULL DEFAULT false,
    enrolado boolean NOT NULL DEFAULT false
);

CREATE TABLE accounts.huellas_clientes (
    id_huella serial PRIMARY KEY,
    id_contacto int NOT NULL REFERENCES accounts.contactos,
    id_cliente int NOT NULL,
    plantilla text NOT NULL,
    activa boolean NOT NULL DEFAULT true,
    codigoempleado varchar,
    sucursal varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE accounts.desenrolamientos (
    id serial PRIMARY KEY,
    id_contacto int NOT NULL REFERENCES accounts.contactos,
    id_cliente int NOT NULL,
    codigoempleado varchar NOT NULL,
    filename varchar NOT NULL,
    url varchar NOT NULL,
    sucursal varchar NOT NULL,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE FUNCTION accounts.ft_url_almacenamiento(p_ruta varchar)
RETURNS varchar LANGUAGE sql AS $$
    SELECT CASE WHEN p_ruta = '' THEN '' ELSE (SELECT a.base_url FROM public.configuracion_almacenamiento a LIMIT 1) || p_ruta END;
$$;

CREATE FUNCTION accounts.ft_obtener_cliente_experto(p_cliente_id int)
RETURNS TABLE (id_cliente int, nombre varchar, identificacion varchar, telefono varchar, correo varchar, taller varchar,
               enrolado boolean, relacion_aprobada boolean, id_contacto int)
LANGUAGE sql AS $$
    SELECT e.id_cliente, c.nombre, c.identificacion, c.telefono, c.correo, e.taller, e.enrolado, e.relacion_aprobada, c.id_contacto
    FROM accounts.clientes_expertos e JOIN accounts.contactos c ON c.id_contacto = e.id_contacto WHERE e.id_cliente = p_cliente_id;
$$;

-- The contact, their photos, and the ID photos of their earlier unenrolments as a list "{url1,url2}".
CREATE FUNCTION accounts.ft_obtener_info_contacto_desenrolar(p_contactoid int)
RETURNS TABLE (identificacion varchar, nombre varchar, url_foto_caja varchar, url_foto_contacto varchar, url_foto_taller varchar, fotos_desenrolamiento varchar)
LANGUAGE sql AS $$
    SELECT c.identificacion, c.nombre, accounts.ft_url_almacenamiento(c.foto_caja), accounts.ft_url_almacenamiento(c.foto_contacto),
           accounts.ft_url_almacenamiento(c.foto_taller),
           ('{' || coalesce((SELECT string_agg(d.url, ',' ORDER BY d.id) FROM accounts.desenrolamientos d WHERE d.id_contacto = c.id_contacto), '') || '}')::varchar
    FROM accounts.contactos c WHERE c.id_contacto = p_contactoid;
$$;

-- The contact's active fingerprint ids; one empty row when there are none.
CREATE FUNCTION accounts.ft_obtener_id_huella_clientes(p_id_contacto int)
RETURNS SETOF varchar LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY SELECT h.id_huella::varchar FROM accounts.huellas_clientes h WHERE h.id_contacto = p_id_contacto AND h.activa ORDER BY h.id_huella;
    IF NOT FOUND THEN RETURN NEXT NULL; END IF;
END $$;

CREATE FUNCTION accounts.ft_mant_enrolar_cliente(p_id_contacto int, p_clienteid int, p_plantilla varchar, p_codigoempleado_enrolo varchar, p_sucursal varchar)
RETURNS int LANGUAGE plpgsql AS $$
DECLARE
    v_id int;
BEGIN
    INSERT INTO accounts.huellas_clientes (id_contacto, id_cliente, plantilla, codigoempleado, sucursal)
    VALUES (p_id_contacto, p_clienteid, p_plantilla, p_codigoempleado_enrolo, p_sucursal) RETURNING id_huella INTO v_id;
    UPDATE accounts.clientes_expertos SET enrolado = true WHERE id_cliente = p_clienteid;
    RETURN v_id;
END $$;

CREATE FUNCTION accounts.ft_mant_desenrolar_clientes(p_id_contacto int, p_clienteid int, p_codigoempleado_desenrolo varchar, p_filename varchar,
                                                     p_url varchar, p_sucursal varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    UPDATE accounts.huellas_clientes SET activa = false WHERE id_contacto = p_id_contacto AND activa;
    UPDATE accounts.clientes_expertos SET enrolado = false WHERE id_cliente = p_clienteid;
    INSERT INTO accounts.desenrolamientos (id_contacto, id_cliente, codigoempleado, filename, url, sucursal)
    VALUES (p_id_contacto, p_clienteid, p_codigoempleado_desenrolo, p_filename, p_url, p_sucursal);
    RETURN true;
END $$;

-- The unenrolment e-mail's data: codes, the contact, their photos, the last unenrolment (date, employee, branch, ID photo) and how many there were.
CREATE FUNCTION accounts.ft_get_info_correo_desenrolamiento_v2(p_contactoid int)
RETURNS TABLE (codigo_nl varchar, codigo_nc varchar, contacto varchar, localidad varchar, telefono varchar, correo varchar, direccion varchar,
               foto_caja varchar, foto_contacto varchar, foto_taller varchar, fecha varchar, empleado varchar, sucursal varchar,
               foto_desenrolamiento varchar, veces int)
LANGUAGE sql AS $$
    SELECT coalesce(e.codigo_nl, ''), coalesce(e.codigo_nc, ''), (c.identificacion || ' - ' || c.nombre)::varchar, coalesce(e.taller, ''),
           c.telefono, c.correo, c.direccion, accounts.ft_url_almacenamiento(c.foto_caja), accounts.ft_url_almacenamiento(c.foto_contacto),
           accounts.ft_url_almacenamiento(c.foto_taller), to_char(d.fecha, 'DD/MM/YYYY HH24:MI')::varchar, d.codigoempleado, d.sucursal, d.url,
           (SELECT count(*) FROM accounts.desenrolamientos x WHERE x.id_contacto = c.id_contacto)::int
    FROM accounts.contactos c
    LEFT JOIN accounts.clientes_expertos e ON e.id_contacto = c.id_contacto
    LEFT JOIN LATERAL (SELECT * FROM accounts.desenrolamientos x WHERE x.id_contacto = c.id_contacto ORDER BY x.id DESC LIMIT 1) d ON true
    WHERE c.id_contacto = p_contactoid;
$$;

-- The account that the unenrolment e-mail is sent from (public.correo_configuracion, of 005): the mail stand-in on this machine.
INSERT INTO public.correo_configuracion (email, password, smtp_server, smtp_port, enable_ssl)
VALUES ('administracion@empresa.example', '', '127.0.0.1', 2525, false) ON CONFLICT (email) DO NOTHING;
